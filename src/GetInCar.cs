/*
 * When a Boyfriend-tagged collider enters, the character is hidden, and the car held in
 * LevelHandler.CarObject is unfrozen and made drivable. The minimap and follow camera switch to
 * the car with wider driving framing. The drop point and gate detector are then enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class GetInCar : MonoBehaviour
{
    public GameObject Boyfriend;
    public GameObject map;
    public GameObject FollowCam;
    public GameObject DropPoint;
    public GameObject GateDetector;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {  
            other.gameObject.SetActive(false);
            // Clearing the constraints undoes a FreezeAll lock, such as the one the parking
            // triggers apply. The Rigidbody sits on the car root, two levels above CarObject.
            LevelHandler.CarObject.transform.parent.parent.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            LevelHandler.CarObject.transform.parent.parent.GetComponent<RCC_CarControllerV3>().canControl = true ;           
            map.GetComponent<bl_MiniMap>().m_Target = LevelHandler.CarObject;
            FollowCam.GetComponent<FollowCamera2>().target = LevelHandler.Cartransform;
            FollowCam.GetComponent<FollowCamera2>().distance = 7.61f;
            FollowCam.GetComponent<FollowCamera2>().height = 1.5f;
            FollowCam.GetComponent<FollowCamera2>().Angle = 17.37f;
            DropPoint.SetActive(true);
            GateDetector.SetActive(true);
        }
    }       
}
