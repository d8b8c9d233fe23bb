using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On the first Player-tagged entry, hides the magic light, starts the handshake and cheer
/// animations, and completes the level two seconds later.
/// </summary>
public class GirlFriendStandPoint : MonoBehaviour
{
    public GameObject Boyfriend;

    public GameObject magiclight;
    bool completing;
    void OnTriggerEnter(Collider other)
    {
        // completing stops repeat entries from starting more coroutines and calling LevelComplete
        // again.
        if (other.CompareTag("Player") && !completing)
        {
            completing = true;
            magiclight.SetActive(false);
            other.GetComponent<Animator>().SetBool("ShakeHand", true);
            Boyfriend.GetComponent<Animator>().SetBool("Cheer", true);
            StartCoroutine(StartCompleteDelay());
        }
    }
    IEnumerator StartCompleteDelay()
    {
        yield return new WaitForSeconds(2);
        GameManager.Instance.LevelComplete();
    }
}
