/*
 * Plays the level 12 opening. Start seats both characters on a bench at set poses with their input
 * off, hides the minimap and car controls, and turns on the cutscene camera. After
 * AnimationDelaySeconds the coroutine ends the cutscene and moves the boyfriend to a second
 * standing pose. It then hands back walking input, the minimap and the follow camera aimed at him.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L12Handler : MonoBehaviour
{
    public GameObject Boyfriend, Girlfriend,CutSceneCam,carControl,cutScene,FollowCam,Maps,mapsCanvas;
    public Vector3 PositionBf, RotationBf, PositionGf, RotationGf,PositionBf1,RotationBf1;
    [Header("Animations Delay Seconds")]
    public float AnimationDelaySeconds;
    private void Start()
    {
        mapsCanvas.GetComponent<Canvas>().enabled = false;
        carControl.SetActive(false);
        Boyfriend.SetActive(true);
        Boyfriend.GetComponent<HumanController>().enabled = false;
        Boyfriend.GetComponent<Animator>().SetBool("BenchSitting", true);
        Boyfriend.transform.localPosition = PositionBf;
        Boyfriend.transform.localRotation = Quaternion.Euler(RotationBf);
        
        Girlfriend.SetActive(true);
        Girlfriend.GetComponent<HumanController>().enabled = false;
        Girlfriend.GetComponent<Animator>().SetBool("BenchSitting", true);
        Girlfriend.transform.localPosition = PositionGf;
        Girlfriend.transform.localRotation = Quaternion.Euler(RotationGf);

        CutSceneCam.SetActive(true);

        StartCoroutine(stopCutScene());
    }

    IEnumerator stopCutScene()
    {
        yield return new WaitForSeconds(AnimationDelaySeconds);
        cutScene.SetActive(false);
        // PositionBf1 and RotationBf1 form the post-cutscene standing pose, separate from the
        // seated PositionBf pose used in Start.
        Boyfriend.transform.localPosition = PositionBf1;
        Boyfriend.transform.localRotation = Quaternion.Euler(RotationBf1);
        Boyfriend.GetComponent<Animator>().SetBool("Stand", true);
        Boyfriend.GetComponent<Animator>().SetBool("BenchSitting", false);
        Boyfriend.GetComponent<HumanController>().enabled = true;
        mapsCanvas.GetComponent<Canvas>().enabled = true;
        Maps.GetComponent<bl_MiniMap>().m_Target = Boyfriend;
        CutSceneCam.SetActive(false);
        FollowCam.SetActive(true);
        FollowCam.GetComponent<FollowCamera2>().target = Boyfriend.transform;
        FollowCam.GetComponent<FollowCamera2>().distance = 6.73f;
        // Car controls are restored last, after the walker has input and the follow camera is
        // aimed at him.
        carControl.SetActive(true);
    }
}
