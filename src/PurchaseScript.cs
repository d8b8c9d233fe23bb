/*
 * A button handler: in level 5 it completes the level. In any other level, it puts the player in
 * the HoldGift pose and attaches the gift published by PurchaseBtn.GiftObject to PlayerHands, at
 * the local pose in Position and Rotation.
 */
using UnityEngine;

public class PurchaseScript : MonoBehaviour
{
    public GameObject Player;
    public GameObject PlayerHands;
   
    public Vector3 Position;
    public Vector3 Rotation;
    public void onBtnClick()
    {
        if (Preferences.Instance.Level == 5)
        {
            GameManager.Instance.LevelComplete();
        }
        else
        { 
        Player.GetComponent<Animator>().SetBool("HoldGift", true);
        // GiftObject is set only while a tagged collider is inside a PurchaseBtn trigger, which is
        // also when that trigger shows its button.
        PurchaseBtn.GiftObject.transform.parent = PlayerHands.transform;
        PurchaseBtn.GiftObject.transform.localRotation = Quaternion.Euler(Rotation);
        PurchaseBtn.GiftObject.transform.localPosition = Position;
        }
    }
}
