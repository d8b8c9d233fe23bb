/*
 * Shows the gate button and plays its open animation the first time the player enters this
 * trigger.
 */
using UnityEngine;

public class GateBtn : MonoBehaviour {

	public GameObject ButtonOpenGate;
	public int CountGateOpenBtn = 0;

	void OnTriggerEnter(Collider other)
	{
		// The counter lets this run only while it is 0, so a nonzero Inspector value means the
		// button is never shown here.
		if (other.CompareTag ("Player")&&CountGateOpenBtn==0) 
		{
			ButtonOpenGate.SetActive (true);
			ButtonOpenGate.GetComponent<Animator> ().enabled = true;
			ButtonOpenGate.GetComponent<Animator> ().SetBool ("Open", true);
			ButtonOpenGate.GetComponent<Animator> ().SetBool ("Close", false);
			CountGateOpenBtn++;
		}
	}

}
