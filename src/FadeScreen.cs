/*
 * Moves the player into the car behind a fade. The click handler starts the fade animation, and
 * after 1.5 seconds the coroutine unfreezes and enables the car held in CarDetection's static
 * fields. It then points the minimap and camera at that car with fixed framing values, shows
 * finalP and disables this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class FadeScreen : MonoBehaviour
{
    public GameObject FadScreen;
    public GameObject FollowCam;
    public GameObject Map;
    public GameObject finalP;

    public void onButtonClick()
    {
        FadScreen.SetActive(true);
        FadScreen.GetComponent<Animator>().enabled = true;
        StartCoroutine(StartDelay());
    
    }

   /// <summary>
   /// The swap to the car waits for the fade.
   /// </summary>
   IEnumerator StartDelay()
    {
        yield return new WaitForSeconds(1.5f);

        // Disabling the Animator holds the fade at its current frame; the screen object itself
        // stays active.
        FadScreen.GetComponent<Animator>().enabled = false;
        // CM is used as the car GameObject, while CT is the camera's target transform.
        CarDetection.CM.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        CarDetection.CM.GetComponent<RCC_CarControllerV3>().canControl = true;
        finalP.SetActive(true);
        Map.GetComponent<bl_MiniMap>()
            .m_Target = CarDetection.CM;
        FollowCam.GetComponent<FollowCamera2>().target = CarDetection.CT;
        FollowCam.GetComponent<FollowCamera2>().height = 1.34f;
        FollowCam.GetComponent<FollowCamera2>().distance = 7.47f;
        FollowCam.GetComponent<FollowCamera2>().Angle = 18.7f;
        this.gameObject.SetActive(false);
    }

}
