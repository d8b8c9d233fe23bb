/*
 * Prepares the level 11 start by placing the car at the configured local pose, setting the follow
 * camera distance, and seating the girlfriend with her walking input turned off.
 */
using UnityEngine;

public class L11Handler : MonoBehaviour
{
    public GameObject Car;
    public GameObject Boyfriend,GirlFriend,followCam;
    public Vector3 carPosition,carRotation;
    public Vector3 personPosition, personRotation;
    // Start is called before the first frame update
    void Start()
    {
        Car.transform.localPosition = carPosition;
        Car.transform.localRotation = Quaternion.Euler(carRotation);
        followCam.GetComponent<FollowCamera2>().distance = 6.73f;
        GirlFriend.GetComponent<HumanController>().enabled = false;
        GirlFriend.GetComponent<Animator>().SetBool("Sit",true);
    }
}
