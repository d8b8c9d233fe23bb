/*
 * One of four dance buttons. A click sets one exclusive dance flag on each character (boy Dance2,
 * girl Dance3), adds a quarter to the progress image, and hides this button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dance2 : MonoBehaviour
{
    public GameObject BoyFriend;
    public GameObject Girlfriend;
    public GameObject Image;
    /// <summary>
    /// Because isDance is public, it can be serialized as false, and then clicks do nothing.
    /// </summary>
    public bool isDance = true;
    public void OnButtonClick()
    {
        if (isDance)
        {
            BoyFriend.GetComponent<Animator>().SetBool("Dance1", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance2", true);
            BoyFriend.GetComponent<Animator>().SetBool("Dance3", false);
            BoyFriend.GetComponent<Animator>().SetBool("Dance4", false);


            Girlfriend.GetComponent<Animator>().SetBool("Dance1", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance2", false);
            Girlfriend.GetComponent<Animator>().SetBool("Dance3", true);
            Girlfriend.GetComponent<Animator>().SetBool("Dance4", false);

            Image.GetComponent<Image>().fillAmount += 0.25f;
            // The order of clicks does not matter: quarters are exact in float, so any four clicks
            // sum to exactly 1.0.
            if (Image.GetComponent<Image>().fillAmount >= 1)
            {
                GameManager.Instance.LevelComplete();
            }
            isDance = false;
            this.gameObject.SetActive(false);
        }
    }
}
