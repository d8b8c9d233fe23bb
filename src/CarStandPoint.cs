/*
 * Marks a spot where the player can pick a car. Entering shows the select button and publishes
 * this spot's car and target through static fields that CarSelection reads, and leaving hides the
 * button and clears them.
 */
using UnityEngine;

public class CarStandPoint : MonoBehaviour 
{
	public GameObject ButtonSelectCar;
	public GameObject CarAssigned;
    public Transform CarTransform;
    /// <summary>
    /// These fields are shared by every stand point, so the last one entered wins and leaving any
    /// of them clears both.
    /// </summary>
    public static GameObject CarModel;
    public static Transform CarTarget;

	// Use this for initialization
	void Start () 
	{
		print ("InStart");
		ButtonSelectCar.SetActive (false);
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player"))
		{
			print ("Trigger Enter");
			ButtonSelectCar.SetActive (true);
            CarModel = CarAssigned;
            CarTarget = CarTransform;
        }
	}

	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag ("Player"))
		{
            ButtonSelectCar.SetActive (false);
            CarTarget = null;
            CarModel = null;
        }
	}
}
