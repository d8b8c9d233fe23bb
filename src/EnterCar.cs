/*
 * Marks arrival at the car. When the Boyfriend-tagged object enters, it shows the enter-car
 * button, drops the minimap marker, stops walking input, sets the standing animation and
 * deactivates this point.
 */
using UnityEngine;

public class EnterCar : MonoBehaviour
{
    public GameObject  btnEnterCar;   
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {
            btnEnterCar.SetActive(true);
            this.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            other.transform.GetComponent<HumanController>().enabled = false;
            other.transform.GetComponent<Animator>().SetBool("Stand", true);
            other.transform.GetComponent<Animator>().SetBool("Walk", false);
            this.gameObject.SetActive(false);
        }
    }
}
