/*
 * When a Player-tagged collider enters, both door animators have Open cleared and Close set, so
 * the two doors switch to closing together.
 */
using UnityEngine;

public class DoorClose : MonoBehaviour
{
    public GameObject Door1;
    public GameObject Door2;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Door1.GetComponent<Animator>().SetBool("Open", false);
            Door1.GetComponent<Animator>().SetBool("Close", true);
            Door2.GetComponent<Animator>().SetBool("Open", false);
            Door2.GetComponent<Animator>().SetBool("Close", true);
        }
    }
}
