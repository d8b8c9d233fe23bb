/*
 * Button handler that fires the girlfriend's Punch trigger and sets the static Punched flag, which
 * nothing here resets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Punch : MonoBehaviour
{
    public static bool Punched = false;
    public GameObject Girlfriend;
    public GameObject button;
    public void onClickBtn()
    {
        print(Punched);
        Girlfriend.GetComponent<Animator>().SetTrigger("Punch");
        Punched = true;
        print(Punched);
    }
}
