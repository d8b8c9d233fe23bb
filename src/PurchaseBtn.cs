/*
 * While a Boyfriend- or Player-tagged collider is inside, the purchase button is shown and this
 * trigger's Gift is published in the static GiftObject. Leaving hides the button and clears the
 * slot.
 */
using UnityEngine;

public class PurchaseBtn : MonoBehaviour
{
    public GameObject Button;
    public GameObject Gift;

     public static GameObject GiftObject;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend") || other.CompareTag("Player"))
        {
            Button.SetActive(true);
            GiftObject = Gift;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Boyfriend") || other.CompareTag("Player"))
        {
            GiftObject = null;
            Button.SetActive(false);
        }
    }
}
