/*
 * Parks the car when its collider tagged Player enters. The car root, two parents above the
 * collider, loses control, is frozen and is snapped to this transform. The optional button is then
 * shown, and the point deactivates itself so it fires only once.
 */
using UnityEngine;

public class CarExitGeneric : MonoBehaviour
{
    public GameObject Button;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            transform.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            other.transform.parent.parent.GetComponent<RCC_CarControllerV3>().canControl = false;
            other.transform.parent.parent.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            other.transform.parent.parent.position = transform.position;
            other.transform.parent.parent.rotation = transform.rotation;
            if(Button != null)
            {
                Button.SetActive(true);
            }
            
            this.gameObject.SetActive(false);
        }
    }
}
