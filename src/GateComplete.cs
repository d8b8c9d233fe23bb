/*
 * Ends the level when the player's car reaches this gate. It hides the marker, freezes the car,
 * snaps it to the gate's pose and calls LevelComplete 1.5 s later.
 */
using UnityEngine;
using System.Collections;

public class GateComplete : MonoBehaviour 
{

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player"))
		{
			transform.GetComponent<MeshRenderer> ().enabled = false;
			// The tagged collider is two levels below the object that holds the Rigidbody and the
			// car controller.
			other.transform.parent.parent.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			other.transform.parent.parent.GetComponent<RCC_CarControllerV3> ().canControl = false;
			other.transform.parent.parent.position = transform.position;
			other.transform.parent.parent.rotation = transform.rotation;
			StartCoroutine (LevelCompleteDelay ());
		}
	}

	IEnumerator LevelCompleteDelay()
	{
		yield return new WaitForSeconds (1.5f);
			GameManager.Instance.LevelComplete ();
	}
}
