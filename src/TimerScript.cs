/*
 * Counts totalTime down each frame and shows it rounded, then calls GameOver once and disables
 * itself when it drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour 
{
	public Text timerText;

	public float totalTime = 300f;

	void Update()
	{
		totalTime -= Time.deltaTime;

		// Example: with 299.6 left, it shows "300".
		timerText.text = Mathf.Round (totalTime).ToString ();

		if (totalTime < 0) 
		{
			GameManager.Instance.GameOver ();
			enabled = false;
			return;
		}
	}
}
