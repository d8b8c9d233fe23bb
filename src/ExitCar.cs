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
            other.transform.GetComponent<RCC_CarControllerV3>().enabled = false;
            other.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            // World rotation and position are written to local values, which agree only if the car
            // has no parent offset.
            other.transform.localRotation = transform.rotation;
            other.transform.localPosition = transform.position;
            Boyfriend.GetComponent<HumanController>().enabled = true;
        }
    }
}
