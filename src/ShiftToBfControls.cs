/*
 * When a Player-tagged object enters, fades the screen and waits 1.1 s. It then stops the
 * girlfriend's control and Animator and moves her to a set local pose. It gives HumanController
 * control to the boyfriend, points the follow camera at BF and the minimap at the boyfriend, then
 * hides the fade.
 */
using UnityEngine;
using System.Collections;

public class ShiftToBfControls : MonoBehaviour {

    public GameObject GirlFriend;
    public GameObject BoyFriend;
    public GameObject FollowCam;
    public GameObject Map;
    public GameObject FadeImage;
    public Transform BF;
    public Vector3 Position;
    public Vector3 Rotation; 

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            StartCoroutine(ControlsShift());
        }
    }

    IEnumerator ControlsShift()
    {
        FadeImage.SetActive(true);

        FadeImage.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1.1f);

        GirlFriend.GetComponent<HumanController>().enabled = false;
        GirlFriend.GetComponent<Animator>().enabled = false;
        GirlFriend.transform.localPosition = Position;
        GirlFriend.transform.localRotation = Quaternion.EulerRotation(Rotation);

        BoyFriend.GetComponent<HumanController>().enabled = true;
        // The camera follows BF, a Transform assigned separately, while the minimap uses the
        // BoyFriend object itself.
        FollowCam.GetComponent<FollowCamera2>().target = BF;        
        Map.GetComponent<bl_MiniMap>().m_Target = BoyFriend;
        FadeImage.SetActive(false);
        FadeImage.GetComponent<Animator>().enabled = false;
    }
}
