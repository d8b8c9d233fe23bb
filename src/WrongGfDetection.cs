/*
 * Shows the dance button while a Boyfriend-tagged object is in this girlfriend's trigger before
 * any dance is asked, and publishes her as GirlfriendNo for WrongGfBtn.
 */
using UnityEngine;

public class WrongGfDetection : MonoBehaviour {

    public GameObject AskDanceBtn;
    /// <summary>
    /// The field is static, so the last girlfriend entered wins and any exit clears it.
    /// </summary>
    public static GameObject GirlfriendNo;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend") && RightGfBtn.AskForDance == false)
        {
            AskDanceBtn.SetActive(true);
            GirlfriendNo = gameObject;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {
            AskDanceBtn.SetActive(false);
            GirlfriendNo = null;
        }
    }

}
