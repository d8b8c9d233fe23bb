/*
 * Deactivates its own GameObject when a Copter-tagged collider enters this trigger.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Copter"))
        {
            this.gameObject.SetActive(false);
        }
    }
    }
