using UnityEngine;

/// <summary>
/// Turns this object to face LookatPerson every frame.
/// </summary>
public class look : MonoBehaviour
{
    public Transform LookatPerson; // taget used for camera focus point

    // Update is called once per frame
    void Update()
    {

        transform.LookAt(LookatPerson);
    }

}
