/*
 * When a Player-tagged collider enters, the player switches to its HoldGift pose and the entry
 * cube is swapped for the exit cube. The serve point object is enabled and DestroyItem is called
 * on this trigger's minimap item. The tray is then attached to the hands.
 */
using UnityEngine;

public class KitchenDetectionPoint : MonoBehaviour
{
    public GameObject Tray;
    public GameObject Hands;
    public GameObject CubeEnter;
    public GameObject CubeExit;
    public GameObject servPoint;

    public GameObject a1;
    public GameObject a2;
    public GameObject a3;
    public GameObject a4;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            other.GetComponent<Animator>().SetBool("HoldGift", true);
            CubeEnter.SetActive(false);
            CubeExit.SetActive(true);
            servPoint.SetActive(true);
            transform.GetComponent<bl_MiniMapItem>().DestroyItem(true);

            // After reparenting, the tray follows the hands, and the local position, rotation and
            // scale set next are relative to Hands.
            Tray.transform.parent = Hands.transform;
            Tray.transform.localPosition = new Vector3(0.04650557f, 0.1255429f, 0.2331709f);
            Tray.transform.localRotation = Quaternion.Euler(new Vector3(-174.61f, -5.5f, 134.79f));
            Tray.transform.localScale = new Vector3(0.3600872f, 0.04369217f, 0.3784763f);

            // a1 and a2 are hidden while a3 and a4 are shown.
            a1.SetActive(false);
            a2.SetActive(false);
            a3.SetActive(true);
            a4.SetActive(true);
        }
    }
}
