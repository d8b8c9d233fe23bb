/*
 * When a Copter-tagged collider enters, the copter is snapped to this trigger's pose and frozen,
 * and DestroyItem is called on the trigger's minimap item. Play then switches to the girlfriend:
 * she is placed at the local pose from Position and Rotation, and the follow camera and minimap
 * both target her. On-foot controls come back and both copter control objects are hidden. This
 * reverses the control swap that HelicopterDetection makes.
 */
using UnityEngine;

public class CopterDetectionPoint : MonoBehaviour
{
    public GameObject GirlFriend;
    public GameObject FollowCam;
    public GameObject Map; 
    public GameObject Controls;
    public GameObject CompletePoint;
    public GameObject CopCon;
    public GameObject CopterControls;
    public Transform TransformGF;
    public Vector3 Position;
    public Vector3 Rotation;
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Copter"))
        {
            CompletePoint.SetActive(true);
            other.transform.position = this.transform.position;
            other.transform.rotation = this.transform.rotation;
            other.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);

            FollowCam.GetComponent<FollowCamera2>().target = TransformGF;

            // A short distance and height frame a person rather than the aircraft.
            FollowCam.GetComponent<FollowCamera2>().distance = 2.85f;
            FollowCam.GetComponent<FollowCamera2>().height = 1.6f;
            FollowCam.GetComponent<FollowCamera2>().Angle = 15.77f;
            GirlFriend.SetActive(true);
            GirlFriend.transform.localPosition = Position;
            GirlFriend.transform.localRotation = Quaternion.Euler(Rotation);
            Controls.SetActive(true);
            CopterControls.SetActive(false);
            CopCon.SetActive(false);
            Map.GetComponent<bl_MiniMap>().m_Target = GirlFriend;
        }
    }
}
