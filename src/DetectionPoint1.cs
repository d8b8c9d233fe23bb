/*
 * When the Player-tagged collider enters, waits two seconds and then starts the encounter: the
 * boyfriend walks along its spline, the punch button and canvas appear, and the girlfriend
 * switches to combat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetectionPoint1 : MonoBehaviour
{
    public GameObject boyfriend;
    public GameObject PunchButton;
    public GameObject GirlFriend;
    public GameObject Canvas;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            StartCoroutine(StartAnimation());
          
        }
        
    }

    /// <summary>
    /// The trigger stays active, so each new entry starts another delayed run.
    /// </summary>
    IEnumerator StartAnimation()
    {
        yield return new WaitForSeconds(2f);
        boyfriend.GetComponent<SWS.splineMove>().enabled = true;
        boyfriend.GetComponent<Animator>().SetBool("Walk",true);
        PunchButton.SetActive(true);
        Canvas.SetActive(true);
        GirlFriend.GetComponent<Animator>().SetBool("Combat", true);
        
    }
}
