/*
 * Holds a gift reference and a static GiftObject slot that all instances share.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChooseGiftScript : MonoBehaviour
{
    public GameObject Gift;
    public static GameObject GiftObject;

    void OnTriggerEnter(Collider other)
    {
    }
}
