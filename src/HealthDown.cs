/*
 * Keeps a health bar that each collider tagged Hand lowers by a quarter, mirrors it in the Image
 * fill, and completes the level one second after it empties.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class HealthDown : MonoBehaviour
{
    public GameObject Image;
    /// <summary>
    /// Starts full at 1. Four hits step it to 0.75, 0.5, 0.25 and then 0, and since 0.25 is exact
    /// in float the equality check matches on the fourth hit.
    /// </summary>
    private float Health = 1;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hand"))
        {
            print("Hand");
            Health -= 0.25f;
            Image.transform.GetComponent<Image>().fillAmount = Health;
            // Only the hit that empties the bar starts the level-complete delay.
            if(Health == 0)
            {
                StartCoroutine(LevelCompleteDelay());
            }
            
        }
    }

    IEnumerator LevelCompleteDelay()
    {
        yield return new WaitForSeconds(1f);
        GameManager.Instance.LevelComplete();
    }
}
