/*
 * One of four dance buttons. A click sets one exclusive dance flag on each character (boy Dance1,
 * girl Dance4), adds a quarter to the progress image, and hides this button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dance1 : MonoBehaviour
{
    public GameObject BoyFriend;
    public GameObject Girlfriend;
    public GameObject Image;
    bool isDance = true;
    public void OnButtonClick()
    {
        if (isDance)
        {
            BoyFriend.GetComponent<Animator>().SetBool("Dance1", true);
            BoyFriend.GetComponent<Animator>().SetBool("Dance2", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance3", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance4", false);


            Girlfriend.GetComponent<Animator>().SetBool("Dance1", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance2", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance3", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance4", true);

            Image.GetComponent<Image>().fillAmount += 0.25f;
            // Four quarter steps give 0.25, 0.5, 0.75 and then 1.0. The fourth step reaches 1 and
            // completes the level, and fillAmount itself is clamped to the range 0 to 1.
            if (Image.GetComponent<Image>().fillAmount >= 1)
            {
                GameManager.Instance.LevelComplete();
            }
            isDance = false;
            this.gameObject.SetActive(false);
        }
    }
}
