/*
 * Completes the level each time a Boyfriend-tagged collider enters this trigger.
 */
using UnityEngine;

public class L4Complete : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {
            GameManager.Instance.LevelComplete();
        }
    }
}
