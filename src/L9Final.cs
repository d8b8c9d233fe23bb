/*
 * Completes the level when the Player-tagged collider enters, first lowering the controls canvas
 * to sorting order -1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L9Final : MonoBehaviour
{
    public GameObject Controls;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Controls.GetComponent<Canvas>().sortingOrder = -1;
            GameManager.Instance.LevelComplete();
        }
    }
}
