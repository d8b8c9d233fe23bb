/*
 * Parks the player's car at this trigger, freezes its Rigidbody, and shows a button, exposing the
 * car root through the static CM and CT. The static count is shared by every instance and keeps
 * its value across scene loads. On the second entry, Cube is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarDetection : MonoBehaviour
{
    public GameObject button;
    public static GameObject CM = null;
    public GameObject Cube;

    public static Transform CT;
    public static int count = 0;

    public Canvas CFCanvas;
    void OnTriggerEnter(Collider other)
    {  
        if (other.CompareTag("Player"))
        {
            // count is read before the increment further down, so it equals 1 on the second entry:
            // first entry 0, second entry 1.
            if (count == 1)
            {
                Cube.SetActive(true);
            }            
            transform.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            transform.GetComponent<MeshRenderer>().enabled = false;
                       
        other.transform.parent.parent.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

            // Only in level 9 is driving control removed and CFCanvas raised to sorting order 2.
            if(Preferences.Instance.Level == 9)
            {
                other.transform.parent.parent.GetComponent<RCC_CarControllerV3>().canControl = false;
                CFCanvas.GetComponent<Canvas>().sortingOrder = 2;
            }

            other.transform.parent.parent.rotation = transform.rotation;

            other.transform.parent.parent.position = transform.position;

            CM = other.transform.parent.parent.gameObject;
            CT = other.transform.parent.parent.transform;
            count = count + 1;
            button.SetActive(true);           
        }
    }
}
