/*
 * Ends the level with a cutscene when the Boyfriend-tagged object reaches this point. The marker
 * mesh, minimap and controls are hidden under a fade. One second later the walker is swapped for
 * dummy characters and a fixed camera, and the level completes 2.5 seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GfPointCutScene : MonoBehaviour
{
    public GameObject FadeScreen;
    public GameObject FollowCam,Camera,DummyGang,DummyBoyfriend,AnimationGang,map,controls;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {
            transform.GetComponent<MeshRenderer>().enabled = false;
            FadeScreen.SetActive(true);
            FadeScreen.GetComponent<Animator>().enabled = true;
            map.GetComponent<Canvas>().enabled = false;
            controls.SetActive(false);
            StartCoroutine(DelayinCutscene(other));
        }
    }

    /// <summary>
    /// Receives the collider so it can deactivate the exact object that entered.
    /// </summary>
    IEnumerator DelayinCutscene(Collider other)
    {
        yield return new WaitForSeconds(1f);
        DummyGang.SetActive(true);
        other.gameObject.SetActive(false);
        AnimationGang.SetActive(false);
        DummyBoyfriend.SetActive(true);
        FollowCam.SetActive(false);
        Camera.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        GameManager.Instance.LevelComplete();
    }
}
