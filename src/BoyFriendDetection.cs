/*
 * Shows the dance button while a Boyfriend-tagged object is in this trigger, on level 2 only, and
 * only before any dance has been asked.
 */
using UnityEngine;

public class BoyFriendDetection : MonoBehaviour {

    public GameObject AskDanceBtn;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend") && RightGfBtn.AskForDance == false&&Preferences.Instance.Level==2)
        {
            AskDanceBtn.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Hiding has no level or dance check, so leaving always hides the button.
        if (other.CompareTag("Boyfriend"))
        {
            AskDanceBtn.SetActive(false);
        }
    }
}
