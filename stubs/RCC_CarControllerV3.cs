// Replaces the asset-store package Realistic Car Controller (RCC_CarControllerV3 only): while
// canControl is on, the car drives forward and back on "Vertical" and steers on "Horizontal". Its
// car physics is not rebuilt; a frozen Rigidbody holds the car still.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl;
    const float Speed = 12f, SteerSpeed = 60f;

    void Update()
    {
        Rigidbody body = GetComponent<Rigidbody>();
        if (!canControl || (body != null && body.constraints == RigidbodyConstraints.FreezeAll))
        {
            return;
        }
        float drive = Input.GetAxis("Vertical");
        transform.Translate(Vector3.forward * drive * Speed * Time.deltaTime);
        transform.Rotate(Vector3.up, Input.GetAxis("Horizontal") * SteerSpeed * Time.deltaTime * (drive < 0 ? -1 : 1));
    }
}
