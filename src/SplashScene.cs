/*
 * Calls LevelSelection.startDialog, then loads MainMenu after 3 s of scaled time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SplashScene : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		LevelSelection.startDialog ();
		StartCoroutine(lateStart());
	}

	IEnumerator lateStart() 
	{
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("MainMenu");
	}
}
