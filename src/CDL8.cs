/*
 * When a Player-tagged collider enters, its car is parked at this trigger's position and rotation,
 * frozen, and made undrivable, and a button is shown. The trigger's mesh is hidden and DestroyItem
 * is called on its minimap item. The car root is published through the static CM and CT.
 */
using UnityEngine;

public class CDL8 : MonoBehaviour
{
    public GameObject button;
    public static GameObject CM = null;
    public static Transform CT;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            transform.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            transform.GetComponent<MeshRenderer>().enabled = false;
            // The entering collider sits two levels below the car root, and that root carries the
            // Rigidbody and the car controller.
            other.transform.parent.parent.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            other.transform.parent.parent.GetComponent<RCC_CarControllerV3>().canControl = false;

            other.transform.parent.parent.rotation = transform.rotation;

            other.transform.parent.parent.position = transform.position;

            CM = other.transform.parent.parent.gameObject;
            CT = other.transform.parent.parent.transform;
            button.SetActive(true);
        }
    }
}
