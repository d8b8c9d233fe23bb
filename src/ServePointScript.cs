/*
 * When a Player-tagged collider enters, the tea set appears and the hand tray and magic light are
 * hidden. A coroutine then plays the FdScreen animation and seats the entering character at a
 * fixed local pose. It switches from the follow camera to the other camera, hides controls, and
 * completes the level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ServePointScript : MonoBehaviour
{
    public GameObject Teaset;
    public GameObject handTray;
    public GameObject FdScreen;
    public GameObject magiclit;
    public GameObject camera;
    public GameObject F_cam;
    public GameObject Controls;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
      
            Teaset.SetActive(true);
            handTray.SetActive(false);
            magiclit.SetActive(false);

            StartCoroutine(LevelCompleteDelay(other));           
        }
    }
    IEnumerator LevelCompleteDelay(Collider other)
    {
        FdScreen.SetActive(true);
        FdScreen.GetComponent<Animator>().enabled = true;
        // Timeline from entry: the character is seated at 0.7 s, and the level completes 2 s
        // later, at 2.7 s.
        yield return new WaitForSeconds(0.7f);
        other.GetComponent<Animator>().SetBool("Sit", true);
        other.transform.localRotation = Quaternion.Euler(0, -451.75f, 0);
        other.transform.localPosition = new Vector3(27.547f, -3.273f, 50.794f);
        F_cam.SetActive(false);
        camera.SetActive(true);
        Controls.SetActive(false);
        yield return new WaitForSeconds(2f);
        GameManager.Instance.LevelComplete();
    }
}
