/*
 * When a Player-tagged collider enters, the player object is hidden and control moves to the
 * helicopter. The helipad appears and DestroyItem is called on this trigger's minimap item. The
 * follow camera targets Copter with a far clip plane of 1000 and distant framing, and the minimap
 * follows this trigger object. Copter controls replace the on-foot controls.
 */
using UnityEngine;

public class HelicopterDetection : MonoBehaviour
{
    public GameObject FollowCam;
    public GameObject map;
    public GameObject Controls;
    public GameObject HeliPad;
    public GameObject CopCon;    
    public GameObject CopterControls;
    public Transform Copter;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            HeliPad.SetActive(true);
            gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            other.gameObject.SetActive(false);
            FollowCam.GetComponent<Camera>().farClipPlane = 1000f;
            FollowCam.GetComponent<FollowCamera2>().target = Copter;

            FollowCam.GetComponent<FollowCamera2>().height = 5.3f;
            FollowCam.GetComponent<FollowCamera2>().distance = 16.46f;
            FollowCam.GetComponent<FollowCamera2>().Angle = 3.14f;
            map.GetComponent<bl_MiniMap>().m_Target = gameObject;
            Controls.SetActive(false);
            CopterControls.SetActive(true);
            CopCon.SetActive(true);
        }
    }
}
