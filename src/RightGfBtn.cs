/*
 * Handles choosing the right girlfriend to dance with. The click shows dialog 1 with
 * PopUpDialogText and sets the static AskForDance flag that BoyFriendDetection and
 * WrongGfDetection check, so no ask button appears again. Three seconds later the coroutine
 * disables the three dialog animators, clears their texts and completes the level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RightGfBtn : MonoBehaviour {

    public string PopUpDialogText;
    public static bool AskForDance;
    private bool AnimatorOff = true;
    public void OnClickBtn()
    {
        if (PopUpDialogText != string.Empty)
        {
            AskForDance = true;
            PopUpDialogBoxControl.PopUpDialogBox(1, PopUpDialogText);
            AnimatorOff = false;
            // Running the coroutine on GameManager ties it to that object, so hiding this button
            // doesn't stop it.
            GameManager.Instance.StartCoroutine(TurnOffAnimator());
        }
        else
        {
            print("Error: enter text -> Class: MailPointScript");
        }
    }

    IEnumerator TurnOffAnimator()
    {
        yield return new WaitForSeconds(3);

        // FindGameObjectWithTag finds active objects only, so all three boxes and texts must still
        // be active here.
        GameObject.FindGameObjectWithTag("PopUpBoxDialog1").gameObject.GetComponent<Animator>().enabled = false;
        GameObject.FindGameObjectWithTag("PopUpBoxText1").gameObject.GetComponent<Text>().text = string.Empty;

        GameObject.FindGameObjectWithTag("PopUpBoxDialog2").gameObject.GetComponent<Animator>().enabled = false;
        GameObject.FindGameObjectWithTag("PopUpBoxText2").gameObject.GetComponent<Text>().text = string.Empty;

        GameObject.FindGameObjectWithTag("PopUpBoxDialog3").gameObject.GetComponent<Animator>().enabled = false;
        GameObject.FindGameObjectWithTag("PopUpBoxText3").gameObject.GetComponent<Text>().text = string.Empty;
        GameManager.Instance.LevelComplete ();
    }
}
