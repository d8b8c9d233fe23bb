using UnityEngine;

/// <summary>
/// Start and Update are empty, so this has no behaviour of its own.
/// </summary>
public class PartyDropPoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
