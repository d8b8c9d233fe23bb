/*
 * Handles asking the wrong girlfriend to dance. The click shows dialog 1 and sets
 * RightGfBtn.AskForDance, so no ask button shows again. It runs a coroutine on GameManager that
 * enables the look component of the girlfriend found by WrongGfDetection and fires her Punch
 * trigger. After 3 s the coroutine disables the dialog animators, clears their texts and ends the
 * game.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WrongGfBtn : MonoBehaviour {

    public string PopUpDialogText;
    private bool AnimatorOff = true;
  
    public void OnClickBtn()
    {
       
        if (PopUpDialogText != string.Empty)
        {
            PopUpDialogBoxControl.PopUpDialogBox(1, PopUpDialogText);
            AnimatorOff = false;
            RightGfBtn.AskForDance = true;
            GameManager.Instance.StartCoroutine(TurnOffAnimator());


        }
        else
        {
            print("Error: enter text -> Class: MailPointScript");
        }
    }

    IEnumerator TurnOffAnimator()
    {
        // These lines run inside StartCoroutine, before the first yield, so GirlfriendNo is read
        // while the boyfriend is still in her trigger; WrongGfDetection clears it on exit.
        WrongGfDetection.GirlfriendNo.GetComponent<look>().enabled = true;
        WrongGfDetection.GirlfriendNo.GetComponent<Animator>().SetTrigger("Punch");

        yield return new WaitForSeconds(3);

        GameObject.FindGameObjectWithTag("PopUpBoxDialog1").gameObject.GetComponent<Animator>().enabled = false;
        GameObject.FindGameObjectWithTag("PopUpBoxText1").gameObject.GetComponent<Text>().text = string.Empty;

        GameObject.FindGameObjectWithTag("PopUpBoxDialog2").gameObject.GetComponent<Animator>().enabled = false;
        GameObject.FindGameObjectWithTag("PopUpBoxText2").gameObject.GetComponent<Text>().text = string.Empty;

        GameObject.FindGameObjectWithTag("PopUpBoxDialog3").gameObject.GetComponent<Animator>().enabled = false;
        GameObject.FindGameObjectWithTag("PopUpBoxText3").gameObject.GetComponent<Text>().text = string.Empty;

        GameManager.Instance.GameOver ();
    }
}
