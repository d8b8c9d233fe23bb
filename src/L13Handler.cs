/*
 * Sets up the start of this level. The boyfriend gets player control and becomes the target of the
 * follow camera and minimap. The girlfriend becomes a standing, uncontrolled figure placed at
 * gfPosition and gfRotation relative to her parent, and the minimap canvas starts hidden.
 */
using UnityEngine;

public class L13Handler : MonoBehaviour {

    public GameObject Boyfriend;
    public GameObject FollowCam;
    public GameObject Map;
    public GameObject Buttons;
    public GameObject GirlFriend;
    public GameObject MapCanvas;
    public Vector3 gfPosition, gfRotation;

    void Start()
    {
        Buttons.SetActive(true);
        Boyfriend.GetComponent<HumanController>().enabled = true;
        GirlFriend.GetComponent<HumanController>().enabled = false;
        GirlFriend.GetComponent<Animator>().SetBool("Stand", true);
        GirlFriend.transform.localPosition = gfPosition;
        // gfRotation holds Euler angles in degrees.
        GirlFriend.transform.localRotation = Quaternion.Euler(gfRotation);

        FollowCam.SetActive(true);
        FollowCam.GetComponent<FollowCamera2>().target = Boyfriend.transform;
        Map.GetComponent<bl_MiniMap>().m_Target = Boyfriend;
        MapCanvas.GetComponent<Canvas>().enabled = false;
    }
}
