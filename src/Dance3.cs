/*
 * One of four dance buttons. A click sets one exclusive dance flag on each character (boy Dance3,
 * girl Dance2), adds a quarter to the progress image, and hides this button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dance3 : MonoBehaviour
{
    public GameObject BoyFriend;
    public GameObject Girlfriend;
    public GameObject Image;
    bool isDance = true;
    public void OnButtonClick()
    {
        if (isDance)
        {
            // Exactly one of the four flags is true on each animator, so each character's animator
            // gets one dance to play.
            BoyFriend.GetComponent<Animator>().SetBool("Dance1", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance2", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance3", true);
            BoyFriend.GetComponent<Animator>().SetBool("Dance4", false);


            Girlfriend.GetComponent<Animator>().SetBool("Dance1", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance2", true);
            Girlfriend.GetComponent<Animator>().SetBool("Dance3", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance4", false);

            Image.GetComponent<Image>().fillAmount += 0.25f;
            // Each click adds 0.25, so the level completes on the click that brings the shared
            // image to 1.0.
            if (Image.GetComponent<Image>().fillAmount >= 1)
            {
                GameManager.Instance.LevelComplete();
            }
            isDance = false;
            this.gameObject.SetActive(false);
        }
    }
}
