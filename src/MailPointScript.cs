/*
 * Runs a pop-up dialog at a mail point. Entering the trigger shows dialog 1 with PopUpDialogText.
 * Leaving shows dialog 3 telling the player to pick a car, reveals the car stand points and
 * removes this point's minimap icon. Each event starts a 5 s coroutine that hides all three boxes
 * and clears their texts, and if the player has left by then, it turns off this point and Logo.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MailPointScript : MonoBehaviour 
{
    public string PopUpDialogText;
    public GameObject StandPointsCars;
	public GameObject Logo;
    /// <summary>
    /// The flag is read when a coroutine's wait ends, not when it starts, so it reflects the latest
    /// enter or exit. Example: enter at 0 s and exit at 2 s; the enter coroutine ends at 5 s, reads
    /// true and deactivates this object.
    /// </summary>
    private bool AnimatorOff = true;
    /// <summary>
    /// The boxes are hidden 5 s after each pop, and a hidden object can't be found by its tag, so
    /// they are kept from the start.
    /// </summary>
    private GameObject[] Boxes;

	public GameObject button;

    void Start()
    {
        // Indexes 0 to 2 hold the boxes tagged 1 to 3, matching the numbers passed to
        // PopUpDialogBox.
        Boxes = new GameObject[] { GameObject.FindGameObjectWithTag("PopUpBoxDialog1"), GameObject.FindGameObjectWithTag("PopUpBoxDialog2"), GameObject.FindGameObjectWithTag("PopUpBoxDialog3") };
    }

	void OnTriggerEnter(Collider other)
    {
        
        if (other.CompareTag("Player"))
        { 	
            
            // An empty text leaves the boxes untouched and only logs.
            if (PopUpDialogText != string.Empty)
            {
                Boxes[0].SetActive(true);
                PopUpDialogBoxControl.PopUpDialogBox(1, PopUpDialogText);
                AnimatorOff = false;
                StartCoroutine(TurnOffAnimator());
            }
            else
            {
                print("Error: enter text -> Class: MailPointScript");
            }

            
        }
    }

    void OnTriggerExit(Collider other)
    {
       
        if (other.CompareTag("Player"))
        {
            if (PopUpDialogText != string.Empty)
            {
                Boxes[2].SetActive(true);
                PopUpDialogBoxControl.PopUpDialogBox(3, "Pick a car and reach the club");
                StandPointsCars.SetActive(true);
                transform.GetComponent<bl_MiniMapItem>().DestroyItem(true);
                AnimatorOff = true;
                StartCoroutine(TurnOffAnimator());
            }
            else
            {
                print("Error: enter text -> Class: MailPointScript");
            }
        }
        
    }

    IEnumerator TurnOffAnimator()
    {
        yield return new WaitForSeconds(5);

        // FindGameObjectWithTag returns active objects only, so the three texts must be active and
        // tagged when the wait ends.
        Boxes[0].GetComponent<Animator>().enabled = false;
        Boxes[0].SetActive(false);
        GameObject.FindGameObjectWithTag("PopUpBoxText1").gameObject.GetComponent<Text>().text = string.Empty;

        Boxes[1].GetComponent<Animator>().enabled = false;
        Boxes[1].SetActive(false);
        GameObject.FindGameObjectWithTag("PopUpBoxText2").gameObject.GetComponent<Text>().text = string.Empty;

        Boxes[2].GetComponent<Animator>().enabled = false;
        Boxes[2].SetActive(false);
        GameObject.FindGameObjectWithTag("PopUpBoxText3").gameObject.GetComponent<Text>().text = string.Empty;

		// Deactivating this object also stops any other coroutine it is running.
		if (AnimatorOff) 
		{
			gameObject.SetActive (false);
			Logo.SetActive (false);
		}
    }

}
