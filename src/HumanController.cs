/*
 * Moves a walking character each frame using ControlFreak2 axes. Vertical input translates it
 * along its local forward axis at moveSpeed, and horizontal input turns it about the up axis at
 * turnSpeed. The Walk and Stand animator flags follow whether vertical input is nonzero.
 */
using UnityEngine;
using ControlFreak2;

public class HumanController : MonoBehaviour
{
    public float moveSpeed;
    public float turnSpeed;
    public Animator Person;

    
    void Update()
    {
        if (CF2Input.GetAxis("Vertical") < 0)
        {
            transform.Translate(-Vector3.forward * moveSpeed * Time.deltaTime);
            Person.SetBool("Walk", true);
            Person.SetBool("Stand", false);
        }
        if (CF2Input.GetAxis("Vertical") > 0)
        {
            transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
            Person.SetBool("Walk", true);
            Person.SetBool("Stand", false);
        }


        if (CF2Input.GetAxis("Horizontal") < 0)
        {
            transform.Rotate(Vector3.up, -turnSpeed * Time.deltaTime);
        }
        if (CF2Input.GetAxis("Horizontal") > 0)
        {
            transform.Rotate(Vector3.up, turnSpeed * Time.deltaTime);
        }
        // Only exactly zero vertical input selects standing, so turning in place keeps the Stand
        // pose.
        if (CF2Input.GetAxis("Vertical") == 0)
        {
            Person.SetBool("Walk", false);
            Person.SetBool("Stand", true);
        }
        // GetKey is true on every frame the key is held, so Sit is triggered repeatedly while P
        // stays down.
        if (CF2Input.GetKey(KeyCode.P))
        {
            Person.GetComponent<Animator>().SetTrigger("Sit");
        }
    }
}
