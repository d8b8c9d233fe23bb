/*
 * When the Boyfriend-tagged object arrives, switches to the fixed camera, shows the kneel button,
 * stops walking input with a standing pose, and deactivates this point so it fires once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KneelScript : MonoBehaviour
{
    public GameObject FollowCamera,Camera,kneelBtn;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Boyfriend"))
        {
            kneelBtn.SetActive(true);
            FollowCamera.SetActive(false);
            Camera.SetActive(true);
            other.GetComponent<HumanController>().enabled = false;
            other.GetComponent<Animator>().SetBool("Stand", true);
            other.GetComponent<Animator>().SetBool("Walk", false);
            this.gameObject.SetActive(false);


        }
    }
}
