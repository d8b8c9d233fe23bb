using UnityEngine;

/// <summary>
/// Stops a car at this point and hands control back to the boyfriend.
/// </summary>
public class ExitCar : MonoBehaviour
{
    public GameObject Boyfriend;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            other.transform.parent.parent.GetComponent<RCC_CarControllerV3>().enabled = false;
            other.transform.parent.parent.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            // The collider sits two levels below the car root. World rotation and position are
            // written to the root's local values, which agree only if the root has no parent offset.
            other.transform.parent.parent.localRotation = transform.rotation;
            other.transform.parent.parent.localPosition = transform.position;
            Boyfriend.GetComponent<HumanController>().enabled = true;
        }
    }
}
