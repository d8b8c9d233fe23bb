/*
 * Enables both door Animator components when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour
{
    public GameObject Door1;
    public GameObject Door2;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Door1.GetComponent<Animator>().enabled = true;
            Door2.GetComponent<Animator>().enabled = true;
        }
    }
}
