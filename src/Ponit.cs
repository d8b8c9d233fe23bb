using UnityEngine;
using UnityEngine.UI;

public class Ponit : MonoBehaviour {
    public bool Assigned;

    // Use this for initialization
    void Start () {
        // This resets to false on every Start, whatever the Inspector holds.
        Assigned = false;

    }
	
	// Update is called once per frame
	void Update () {
        
	}
}
