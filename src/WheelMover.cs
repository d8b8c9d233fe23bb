/*
 * Spins this object every frame about each checked local axis by turnSpeed times direction
 * degrees.
 */
using UnityEngine;

public class WheelMover : MonoBehaviour {
	[Header("Select any of rotation axis")]
	public bool X;
	public bool Y;
	public bool Z;
	public float turnSpeed = 10f;
	public float direction = 1f;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(X){
			// Example: turnSpeed 10 and direction -1 turn -10 degrees each frame on every checked
			// axis, one after another.
			gameObject.transform.Rotate(turnSpeed*direction, 0f, 0f);
		}
		if(Y){
			gameObject.transform.Rotate(0f, turnSpeed*direction, 0f);
		}
		if(Z){
			gameObject.transform.Rotate(0f, 0f, turnSpeed*direction);
		}
    }
}
