/*
 * Sets up a level's start from inspector switches that choose which cameras turn on, which
 * characters or vehicles appear, and which one the player controls. Start first activates each
 * camera whose switch is set. For each enabled actor it then optionally applies PlayerPosition and
 * PlayerRotation, points the minimap and follow camera at it, and turns on its paired cameras
 * before activating the actor. The girlfriend and the car are picked by index from arrays, and the
 * chosen car is published in static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelHandler : MonoBehaviour
{
    [Header("Enable Player")]
    public bool EnableGirlFriend;
    public bool EnableBoyFriend, EnableCar, EnableHeliCopter;
    [Header("Player Position")]
    public Vector3 PlayerPosition;
    public Vector3 PlayerRotation;
    [Header("Enable Cameras")]
    public bool EnableFollowCamera;
    /// <summary>
    /// Follow-camera framing copied into FollowCamera2's height, distance and Angle.
    /// </summary>
    public float Height, Distance,angle;
    public bool EnableRCC_Camera;
    public bool EnableOttiGirlFriend1,EnableOttiGirlFriend2,EnableOttiBoyFriend;
    [Header("Camera Objects")]
    public GameObject FollowCam;
    public GameObject RCC_Camera;
    public GameObject OttiGfCam1,OttiGfCam2,OttiBfCam;
    [Header("Game Objects")]
    public bool ControlGirlFriend;
    public GameObject[] GirlFriend;
    /// <summary>
    /// Index into GirlFriend and TransformGirlFriend. The default of 1 selects the second element,
    /// so both arrays need at least two entries unless it is changed.
    /// </summary>
    public int Gfno = 1;
    public bool ControlBoyFriend;
    public GameObject BoyFriend;
    public bool ControlHeliCopter;
    public GameObject Helicopter;
    /// <summary>
    /// Static, so other code can reach the chosen car without a reference. It is written only when
    /// EnableCar and CanControlCar are both true, and otherwise keeps whatever value it held
    /// before.
    /// </summary>
    public static GameObject CarObject;
    public bool CanControlCar;
    public GameObject[] Car;
    /// <summary>
    /// Index into Car and TransformCar, defaulting to 1 just like Gfno.
    /// </summary>
    public int CarNo = 1;

    [Header("Game Objects Transform")]
    public Transform TransformBoyFriend;
    public Transform TransformHelicopter;
    public Transform[] TransformGirlFriend;
    public Transform[] TransformCar;
    /// <summary>
    /// The chosen car's camera target, published alongside CarObject.
    /// </summary>
    public static Transform Cartransform;
    [Header("Map")]
    public GameObject Map;
    // Start is called before the first frame update
    void Start()
    {
        // This first pass turns on each camera whose switch is set, whichever actor is controlled;
        // the actor branches below repeat some of these activations.
        if (EnableFollowCamera)
        {
            FollowCam.SetActive(true);
            FollowCam.GetComponent<FollowCamera2>().distance = Distance;
            FollowCam.GetComponent<FollowCamera2>().height = Height;
            FollowCam.GetComponent<FollowCamera2>().Angle = angle;
        }
        if (EnableRCC_Camera)
        {
            RCC_Camera.SetActive(true);
        }
        if (EnableOttiBoyFriend)
        {
            OttiBfCam.SetActive(true);
        }
        if (EnableOttiGirlFriend1)
        {
            OttiGfCam1.SetActive(true);
        }
        if (EnableOttiGirlFriend2)
        {
            OttiGfCam2.SetActive(true);
        }
        // The girlfriend is shown even when she is not controlled; control only adds the pose,
        // minimap and camera wiring.
        if (EnableGirlFriend)
        {
            
            if (ControlGirlFriend)
            {
                
                Map.GetComponent<bl_MiniMap>().m_Target = GirlFriend[Gfno];
                GirlFriend[Gfno].transform.localPosition = PlayerPosition;
                GirlFriend[Gfno].transform.localRotation = Quaternion.Euler(PlayerRotation);
                // Unlike the boyfriend and car branches, this one does not activate FollowCam and
                // relies on the first pass, which ran under the same flag.
                if (EnableFollowCamera)
                {
                    FollowCam.GetComponent<FollowCamera2>().target = TransformGirlFriend[Gfno];
                    
                }
                if (EnableRCC_Camera)
                {
                    RCC_Camera.SetActive(true);

                }
                if (EnableOttiGirlFriend1)
                {
                    OttiGfCam1.SetActive(true);
                }
                if (EnableOttiGirlFriend2)
                {
                    OttiGfCam2.SetActive(true);
                }
            }
            
            GirlFriend[Gfno].SetActive(true);
        }
        if (EnableBoyFriend)
        {
            if (ControlBoyFriend)
            {
                Map.GetComponent<bl_MiniMap>().m_Target = BoyFriend;
                BoyFriend.transform.localPosition = PlayerPosition;
                BoyFriend.transform.localRotation = Quaternion.Euler(PlayerRotation);
                if (EnableFollowCamera)
                {
                    FollowCam.SetActive(true);
                    FollowCam.GetComponent<FollowCamera2>().target = TransformBoyFriend;
                    
                }
                if (EnableRCC_Camera)
                {
                    RCC_Camera.SetActive(true);
                }
                if (EnableOttiBoyFriend)
                {
                    OttiBfCam.SetActive(true);
                }

            }
            BoyFriend.SetActive(true);
        }

        if (EnableCar)
        {
            
            if (CanControlCar)
            {
                CarObject = Car[CarNo];
                Cartransform = TransformCar[CarNo];
                // The pose and RCC controller belong to the root two parents above Car[CarNo],
                // while the minimap tracks Car[CarNo] itself.
                Car[CarNo].transform.parent.parent.localPosition = PlayerPosition;
                Car[CarNo].transform.parent.parent.localRotation = Quaternion.Euler(PlayerRotation);
                Map.GetComponent<bl_MiniMap>().m_Target = Car[CarNo];
                Car[CarNo].transform.parent.parent.GetComponent<RCC_CarControllerV3>().canControl = true;
                if (EnableFollowCamera)
                {
                    FollowCam.SetActive(true);
                    FollowCam.GetComponent<FollowCamera2>().target = TransformCar[CarNo];
                    // Reapplies the same Height, Distance and angle values the first pass set.
                    FollowCam.GetComponent<FollowCamera2>().height = Height;
                    FollowCam.GetComponent<FollowCamera2>().distance = Distance;
                    FollowCam.GetComponent<FollowCamera2>().Angle = angle;
                   
                }
                if (EnableRCC_Camera)
                {
                    RCC_Camera.SetActive(true);
                }
                
            }
            Car[CarNo].SetActive(true);
        }

        // The helicopter branch only retargets the follow camera; it neither moves the helicopter
        // nor updates the minimap.
        if (EnableHeliCopter)
        {
            if (ControlHeliCopter)
            {
                FollowCam.GetComponent<FollowCamera2>().target = TransformHelicopter;
            }
            Helicopter.SetActive(true);
        }
    }

    /// <summary>
    /// Deactivates the follow and RCC cameras and leaves the Otti cameras unchanged.
    /// </summary>
    public void setCamerasFalse()
    {
        FollowCam.SetActive(false);
        RCC_Camera.SetActive(false);
    }
}
