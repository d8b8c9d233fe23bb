/*
 * One of four dance buttons. A click sets one exclusive dance flag on each character (boy Dance4,
 * girl Dance1), adds a quarter to the progress image, and hides this button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dance4 : MonoBehaviour
{
    public GameObject BoyFriend;
    public GameObject Girlfriend;
    public GameObject Image;
    /// <summary>
    /// Because isDance is public, its serialized value decides whether the first click does
    /// anything.
    /// </summary>
    public bool isDance = true;
    public void OnButtonClick()
    {
        if (isDance)
        {
            BoyFriend.GetComponent<Animator>().SetBool("Dance1", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance2", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance3", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance4", true);


            Girlfriend.GetComponent<Animator>().SetBool("Dance1", true);
            Girlfriend.GetComponent<Animator>().SetBool("Dance2", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance3", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance4", false);

            Image.GetComponent<Image>().fillAmount += 0.25f;
            // If three other buttons have already added 0.75, this click brings the total to 1.0
            // and calls LevelComplete.
            if (Image.GetComponent<Image>().fillAmount >= 1)
            {
                GameManager.Instance.LevelComplete();
            }
            isDance = true;
            this.gameObject.SetActive(false);
        }
    }
}
