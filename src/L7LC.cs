/*
 * Completes the level two seconds after the first Player-tagged entry. completing stops later
 * entries from starting another delayed completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L7LC : MonoBehaviour
{
    bool completing;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player") && !completing)
        {
            completing = true;
            StartCoroutine(LCAnimationDelay());
        }
    }
    IEnumerator LCAnimationDelay()
    {
        yield return new WaitForSeconds(2);
        GameManager.Instance.LevelComplete();
    }
}
