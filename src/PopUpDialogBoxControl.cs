/*
 * Static helper that starts the Animator of the numbered dialog box and sets its text; for box 2,
 * for example, the tags looked up are PopUpBoxDialog2 and PopUpBoxText2.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpDialogBoxControl : MonoBehaviour
{

    public static void PopUpDialogBox (int Boxtoshow,  string DialogTextString)
    {
               GameObject.FindGameObjectWithTag("PopUpBoxDialog"+ Boxtoshow).gameObject.GetComponent<Animator>().enabled = true;

        GameObject.FindGameObjectWithTag("PopUpBoxText" + Boxtoshow).gameObject.GetComponent<Text>().text = DialogTextString;
       
    }
  
}
