/*
 * Makes a zombie chase and punch the Boyfriend-tagged object once it comes within DistanceToChase.
 * Each frame the zombie turns toward the target on the horizontal plane. It runs forward if it is
 * farther than DistanceToAttack, and otherwise stops and punches. Setting isDied stops all of
 * this.
 */
using UnityEngine;

public class ZombieChaseScript : MonoBehaviour 
{
    Transform player;

    public int DistanceToChase;
    public int DistanceToAttack;

    public float RotationSpeed;
    public float MovingSpeed;
    
    public bool isDied = false;
    Animator Anim;

	// Use this for initialization
	void Start () 
    {
        // The target is found once at Start, so a Boyfriend-tagged object must be active then.
        player = GameObject.FindGameObjectWithTag("Boyfriend").transform;
        Anim = transform.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (isDied)
            return;

        if (Vector3.Distance(player.position, transform.position) < DistanceToChase)
        {
            print("Zombie Update");
            Vector3 direction = player.position - transform.position;
            direction.y = 0;

            // RotationSpeed is the Slerp fraction per frame, clamped to 0 to 1, so 0.1 closes a
            // tenth of the remaining angle each frame.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), RotationSpeed);

            // The chase check uses full 3D distance, but this check uses the flattened one. With
            // chase 10 and attack 2, a target 5 units away makes it run and one 1.5 units away
            // makes it punch.
            if (direction.magnitude > DistanceToAttack)
            {
                print("Run true");
                Anim.SetBool("Run", true);
                Anim.SetBool("Punch", false);

                // Moves MovingSpeed units per frame along the local forward axis.
                this.transform.Translate(0, 0, MovingSpeed);
            }
            else
            {

                print("Run false");
                Anim.SetBool("Run", false);
                Anim.SetBool("Punch",true);

            }
        }
    }
}
