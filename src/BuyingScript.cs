/*
 * Shows the purchase button only while an object tagged Boyfriend is inside this trigger, and
 * hides it again when that object leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BuyingScript : MonoBehaviour
{
    public GameObject btnPurchase;


     private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {
          btnPurchase.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {
          btnPurchase.SetActive(false);
        }
    }
}
