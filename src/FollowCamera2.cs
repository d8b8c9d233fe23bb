using UnityEngine;
using ControlFreak2;

/// <summary>
/// Follows the target from behind, shortening the distance when the line of sight is blocked;
/// Switch greater than 0 jumps to fixed views.
/// </summary>
public class FollowCamera2 : MonoBehaviour
{
    public Transform target;                                                    // The target object to follow
    public float smooth = 0.3f;                                                 // A smoothing value
    public float distance = 5.0f;                                               // Distance from target
    public float height = 1.0f;                                                 // Height from target
    public float Angle = 20.0f;                                                 // Angle different from target
    public LayerMask lineOfSightMask = 0;                                       // Mask for line of sight
    public float sensitivity = 5.0f;                                            // Mouse sensitivity from RCC Base
    public float smoothing = 2.0f;                                              // Mouse smoothing from RCC Base
    public Transform[] cameraSwitchView;                                             // Transform of Camera switch views
   
    private float yVelocity = 0.0F;                                             // Velocity of Y
    private float xVelocity = 0.0F;                                             // Velocity of X
    private int Switch = 0;                                                     // Camera Switch value initialized to 0
    private Rigidbody rb;
    private float Speed;
    public GameObject Target;
    private Vector2 mouseLook;
    private Vector2 smoothV;
    private void Update()
    {
        // Mouse axis
        Vector2 mouseDelta = new Vector2(CF2Input.GetAxisRaw("Mouse X"), CF2Input.GetAxisRaw("Mouse Y"));                                // Getting mouse X and Y axis
        // With the defaults, 5 * 2 = 10 times the raw mouse delta.
        var md = Vector2.Scale(mouseDelta, new Vector2(sensitivity * smoothing, sensitivity * smoothing));      // Getting direction for mouse
        // With smoothing 2 each frame moves halfway, 1/2, towards the new value.
        smoothV.x = Mathf.Lerp(smoothV.x, md.x, 1f / smoothing);                                                // Smoothing value of X
        smoothV.y = Mathf.Lerp(smoothV.y, md.y, 1f / smoothing);                                                // Smoothing value of Y
        // mouseLook adds up but is not read in this class.
        mouseLook += smoothV;                                                                                   // Smoothing for mouse look.
    }
    private void LateUpdate()
    {
        if (Switch == 0)                                                                                            // First condition for switch 0
        {
            // Calculate the current rotation angles
            float wantedRotationAngle = Mathf.SmoothDampAngle(transform.eulerAngles.y, target.eulerAngles.y, ref yVelocity, smooth);    // Wanted Rotation angle of Y
            // wantedHeightAngle is worked out but never used; pitch is fixed at Angle.
            float wantedHeightAngle = Mathf.SmoothDampAngle(transform.eulerAngles.x, target.eulerAngles.x + Angle, ref xVelocity, smooth);        // Wanted Rotation angle of X
            // Convert the angle into a rotation
            transform.eulerAngles = new Vector3(Angle, wantedRotationAngle, 0);
            // Set the position of the camera on the x-z plane to distance meteres behind the target
            Vector3 dir = (transform.rotation * -Vector3.forward);
            // The ray starts at the target's head height, not at the camera.
            float dist = AdjustLineOfSight(target.position + new Vector3(0, height, 0), dir);
            // Set the height of the camera
            transform.position = target.position + new Vector3(0, height, 0) +
                (dir * dist);
        }
        else
        {
            // Views are 1-based: Switch 1 uses cameraSwitchView[0]. The position snaps while the
            // rotation eases at five times frame time.
            transform.position = cameraSwitchView[Switch - 1].position;
            transform.rotation = Quaternion.Lerp(transform.rotation,cameraSwitchView[Switch - 1].transform.rotation,Time.deltaTime * 5f);
        }
    }

    /// <summary>
    /// Cycles 0, 1 … Length, 0; with no views the value stays 0.
    /// </summary>
    public void CameraSwitch()
    {
        Switch++;
        if (Switch > cameraSwitchView.Length)
        {
            Switch = 0;
        }
    }

    /// <summary>
    /// Returns the hit distance if something on the mask lies within distance, otherwise distance
    /// itself.
    /// </summary>
    private float AdjustLineOfSight(Vector3 target, Vector3 direction)
    {
        RaycastHit hit;                                                 // adding RaycastHit variable of hit
        if (Physics.Raycast(target, direction, out hit, distance, lineOfSightMask.value))       // Checking Raycast of LOS
        {
            return hit.distance ;                    // if Raycast hit then use the hit distance
        }
        else                                                            // if Raycast not hit then
        {
            return distance;                                            // value of Distance
        }
    }
}
