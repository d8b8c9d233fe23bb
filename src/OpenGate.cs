/*
 * On click, starts the open animations of both gates and switches this button's own animator to
 * its close state, then turns that animator off 3 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenGate : MonoBehaviour 
{
	public GameObject Gate1;
	public GameObject Gate2;
    public void onClickBtn()
	{
		// Each Animator is enabled before its bools are set, so the gates animate even if their
		// Animator was left disabled.
		Gate1.GetComponent<Animator> ().enabled = true;
		Gate1.GetComponent<Animator> ().SetBool ("Open", true);
		Gate1.GetComponent<Animator> ().SetBool ("Close", false);
        Gate2.GetComponent<Animator> ().enabled = true;
        Gate2.GetComponent<Animator> ().SetBool ("Open", true);
        Gate2.GetComponent<Animator> ().SetBool ("Close", false);
		gameObject.GetComponent<Animator>().SetBool ("Open",false);
		gameObject.GetComponent<Animator>().SetBool ("Close", true);
		StartCoroutine (StartAnimation ());
	}

	IEnumerator StartAnimation()
	{
		yield return new WaitForSeconds (3f);
		// A disabled Animator stops updating, so the button keeps the pose the close animation
		// reached.
		gameObject.GetComponent<Animator>().enabled = false;
	}
}
