/*
 * When the Player-tagged collider enters, enables the door's Animator and deactivates this trigger
 * so it fires only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    public GameObject Door;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Door.GetComponent<Animator>().enabled = true;
            this.gameObject.SetActive(false);
        }
    }
}
