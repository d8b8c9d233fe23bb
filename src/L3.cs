/*
 * At start, the girlfriend is posed for a cutscene, the boyfriend's dialog is shown and controls
 * are hidden; a coroutine then runs the scene. After five seconds, the girlfriend's dialog
 * replaces his. Two seconds later, the cutscene camera gives way to the follow camera aimed at
 * cameraPositionCube. Both characters then move to their stage poses, and the canvas with d1 to d4
 * appears. Controls stay hidden throughout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class L3 : MonoBehaviour
{
    public GameObject GirlFriend;
    public GameObject CanvasBfDialog;
    public GameObject CanvasGfDialog;
    public GameObject CutSceneCam;
    public GameObject FollowCam;
    public GameObject BoyFriend;

    public GameObject canvas;
    public GameObject d1;
    public GameObject d2;
    public GameObject d3;
    public GameObject d4;

    public GameObject controls;

    public Transform cameraPositionCube;

    [Header("Cutscene Positions")]
    public Vector3 Positon;
    public Vector3 Rotation;

    [Header("GF Stage Position")]
    public Vector3 Positon1;
    public Vector3 Rotation1;

    [Header("BF Stage Position")]
    public Vector3 Positon2;
    public Vector3 Rotation2;
    // Start is called before the first frame update
    void Start()
    {
            GirlFriend.transform.localPosition = Positon;
            GirlFriend.transform.localRotation = Quaternion.Euler(Rotation);
            CanvasBfDialog.SetActive(true);
            controls.SetActive(false);
            StartCoroutine(StartAnimDialog());        
    }
    IEnumerator StartAnimDialog()
    {
        // Timeline measured from Start: the dialogs swap at 5 s, and the camera and stage setup
        // happens at 7 s.
        yield return new WaitForSeconds(5f);
        CanvasBfDialog.SetActive(false);
        CanvasGfDialog.SetActive(true);

        yield return new WaitForSeconds(2f);
        CanvasGfDialog.SetActive(false);
        CutSceneCam.SetActive(false);
        FollowCam.SetActive(true);
        // No yield separates the steps from here to the end, so the camera switch, the framing and
        // the character moves all happen in one frame.
        FollowCam.GetComponent<FollowCamera2>().target = cameraPositionCube;

        FollowCam.GetComponent<FollowCamera2>().height = 0.65f;
        FollowCam.GetComponent<FollowCamera2>().distance = 1.1f;
        FollowCam.GetComponent<FollowCamera2>().Angle = 11.87f;

        GirlFriend.transform.localPosition = Positon1;
        GirlFriend.transform.localRotation = Quaternion.Euler(Rotation1);

        // Stage poses are local, so where each character ends up depends on its parent.
        BoyFriend.transform.localPosition = Positon2;
        BoyFriend.transform.localRotation = Quaternion.Euler(Rotation2);

        canvas.SetActive(true);
            d1.SetActive(true);
            d2.SetActive(true);
            d3.SetActive(true);
            d4.SetActive(true);

    }
}
