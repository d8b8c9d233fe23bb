/*
 * Drives the player's Animator and HumanController from UI buttons for running, walking, punching,
 * kicking and crouching. Punch and kick set their animator bool, and a coroutine clears it after
 * 0.5 s. Kick and crouch also turn off HumanController, so the player can't move until the kick
 * ends or crouchUp is called.
 */
using UnityEngine;
using System.Collections;

public class CombatController : MonoBehaviour 
{
	public GameObject Player;
    public int crouch;
    /// <summary>
    /// The flag is static and set true by Punch and Kick, so other scripts can read it without a
    /// reference to this component.
    /// </summary>
    public static bool ispunched = false;

	public void enableRun ()
	{
		Player.GetComponent<HumanController>().moveSpeed = 5f;
		Player.GetComponent<Animator>().SetBool ("Run", true);        
	}

	public void disableRun()
	{
		Player.GetComponent<HumanController> ().moveSpeed = 2f;
		Player.GetComponent<Animator>().SetBool ("Run", false);
		Player.GetComponent<Animator>().SetBool ("Walk", true);  
    }

    public void Punch()
    {
        ispunched = true;
        Player.GetComponent<Animator>().SetBool("Punch", true);
        // A second Punch within 0.5 s starts another coroutine, and the earlier one still clears
        // the bool at its own time.
        StartCoroutine(disablePunch());
    }

    IEnumerator disablePunch()
    {
        yield return new WaitForSeconds(0.5f);
        Player.GetComponent<Animator>().SetBool("Punch", false);
    }

    public void Kick()
    {
        ispunched = true;
        Player.GetComponent<Animator>().SetBool("Kick", true);
        Player.GetComponent<HumanController>().enabled = false;
        StartCoroutine(disableKick());
    }
    IEnumerator disableKick()
    {
        yield return new WaitForSeconds(0.5f);
        Player.GetComponent<Animator>().SetBool("Kick", false);
        Player.GetComponent<HumanController>().enabled = true;
    }

    public void crouchDown()
    {
        Player.GetComponent<Animator>().SetBool("isCrouch", true);
        Player.GetComponent<HumanController>().enabled = false;
    }

    public void crouchUp()
    {
        Player.GetComponent<Animator>().SetBool("isCrouch", false);
        Player.GetComponent<HumanController>().enabled = true;
    }
}
