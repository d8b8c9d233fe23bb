/*
 * Keeps the first object with this script across scene loads and destroys any later one, because
 * the static flag spans all instances.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour 
{

	static bool created = false;

	// Use this for initialization
	void Awake () 
	{
		Debug.Log ("Dont destroy : " + gameObject.name);
		if (!created)
		{
			DontDestroyOnLoad (gameObject);
			created = true;
		}
		else
		{
			Destroy (gameObject);
		}
	}
		
}
