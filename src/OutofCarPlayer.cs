/*
 * A button handler whose action depends on Preferences.Instance.Level. In levels 4 and 5, clicks
 * are counted in a static counter: the first click hands control and the camera to one character,
 * and the second also stages both characters at fixed poses. In levels 8 and 9, each click gives
 * control to the girlfriend and turns off the player's HumanController. Every branch hides this
 * button afterward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OutofCarPlayer : MonoBehaviour
{
    public GameObject Player;
    public GameObject Map;
    public GameObject FollowCam;
    public GameObject Girlfriend; 
    /// <summary>
    /// count is static, so all instances share it and it keeps its value across scene loads. Levels
    /// 4 and 5 both add to this one counter.
    /// </summary>
    public static int count = 0;
    public Transform TransformPlayer;
    public Transform TransformGirlfriend;
    public Vector3 Position;
    public Vector3 Rotation;
    public void onClickBtn()
    {
        // The level checks are separate ifs, but any given level value matches at most one branch
        // per click.
        if (Preferences.Instance.Level == 4)
        {
            
            count++;
            Player.transform.localRotation = Quaternion.Euler(Rotation);
            Player.transform.localPosition = Position;
            Player.GetComponent<HumanController>().enabled = true;
            Map.GetComponent<bl_MiniMap>().m_Target = Player;
            FollowCam.GetComponent<FollowCamera2>().target = TransformPlayer;
            FollowCam.GetComponent<FollowCamera2>().distance = 2.6f;
            this.gameObject.SetActive(false);

            // Example for level 4: the first click raises count from 0 to 1 and skips this block.
            // A later click, from this or another instance, raises it to 2 and runs the block. Any
            // value above 2 skips it again.
            if (count == 2)
            {
                Player.SetActive(true);
                Girlfriend.transform.localPosition = new Vector3(12.87f,-3.217f,50.9f);
                Girlfriend.transform.localRotation = Quaternion.Euler(new Vector3(0, -262.757f,0 ));
                Girlfriend.GetComponent<HumanController>().enabled = false;
                Player.transform.localPosition = new Vector3(26.51f, -3.29f, 51.3f);
                Player.transform.localRotation = Quaternion.Euler(new  Vector3 (0, -118.512f, 0));
                Player.GetComponent<Animator>().SetBool("HoldGift",true);
            }
        }

        // Level 5 mirrors level 4 with the roles swapped: the girlfriend gets control and the
        // camera. On count 2, the player takes the pose the girlfriend gets in level 4, and the
        // girlfriend takes the player's.
        if (Preferences.Instance.Level == 5)
        {
            print(Preferences.Instance.Level);
            count++;
            Girlfriend.SetActive(true);
            Girlfriend.transform.localRotation = Quaternion.Euler(new Vector3(0, -2.703f, 0));
            Girlfriend.transform.localPosition = new Vector3(384.431f, -4.1199f, -311.91f);
            Girlfriend.GetComponent<HumanController>().enabled = true;
            Map.GetComponent<bl_MiniMap>().m_Target = Girlfriend;
            FollowCam.GetComponent<FollowCamera2>().target = TransformGirlfriend;
            FollowCam.GetComponent<FollowCamera2>().distance = 2.6f;
            this.gameObject.SetActive(false);

            if (count == 2)
            {
                Girlfriend.SetActive(true);               
                Player.transform.localPosition = new Vector3(12.87f, -3.217f, 50.9f);
                Player.transform.localRotation = Quaternion.Euler(new Vector3(0, -262.757f,0 ));
                Player.GetComponent<HumanController>().enabled = false;
                Girlfriend.transform.localPosition = new Vector3(26.51f, -3.29f, 51.3f);
                Girlfriend.transform.localRotation = Quaternion.Euler(new  Vector3 (0, -118.512f, 0));
            }
        }
        // Level 8 also places the player next to the girlfriend with its controller off, and no
        // counter is involved.
        if (Preferences.Instance.Level == 8)
        {
            Girlfriend.SetActive(true);
            Girlfriend.transform.localRotation = Quaternion.Euler(new Vector3(0, -419.28f, 0));
            Girlfriend.transform.localPosition = new Vector3(634.704f, -0.4627f, -440.34f);
            Girlfriend.GetComponent<HumanController>().enabled = true;            
            Map.GetComponent<bl_MiniMap>().m_Target = Girlfriend;
            FollowCam.GetComponent<FollowCamera2>().target = TransformGirlfriend;
            FollowCam.GetComponent<FollowCamera2>().distance = 2.6f;
            Girlfriend.SetActive(true);
            Player.transform.localPosition = new Vector3(631.976f, -0.6599f, -437.93f);
            Player.transform.localRotation = Quaternion.Euler(new Vector3(0, 123.539f, 0));
            Player.GetComponent<HumanController>().enabled = false;
            this.gameObject.SetActive(false);
        }

        // Level 9 leaves the player where it is and only turns its controller off.
        if (Preferences.Instance.Level == 9)
        {
            Girlfriend.SetActive(true);
            Girlfriend.transform.localRotation = Quaternion.Euler(new Vector3(0, 0f, 0));
            Girlfriend.transform.localPosition = new Vector3(277.108f, -2.766459f, 476.01f);
            Girlfriend.GetComponent<HumanController>().enabled = true;
            Map.GetComponent<bl_MiniMap>().m_Target = Girlfriend;
            FollowCam.GetComponent<FollowCamera2>().target = TransformGirlfriend;
            FollowCam.GetComponent<FollowCamera2>().distance = 2.6f;
            Girlfriend.SetActive(true);
            Player.GetComponent<HumanController>().enabled = false;
            this.gameObject.SetActive(false);
        }
    }
}
