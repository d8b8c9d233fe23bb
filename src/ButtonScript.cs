/*
 * Runs a scripted date sequence through UI button handlers for entering and leaving a car, buying
 * an item and kneeling. The shared counter countbtn goes up on every car entry, and both car
 * handlers read it to decide which waypoint to reveal next. Control passes between the walking
 * character and the car by toggling their controllers and retargeting the follow camera and
 * minimap together. BuyItem branches on the current level, and kneeling completes the level after
 * a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class ButtonScript : MonoBehaviour
{
    
    public GameObject Boyfriend;
    public GameObject FollowCam;
    public GameObject DummyGang1;
    public GameObject DummyGang2;
    public GameObject CarChev;
    public GameObject Maps;
    public GameObject CarEnterPointFlowers;
    public GameObject buyFlowerPoint;
    public GameObject carEnterPoint;
    public GameObject Gfpoint;
    public GameObject KneelPoint;
    public GameObject buyicecreamPoint, gfpointl12;
    public GameObject Icecream1, Icecream2;
    public GameObject btnEnterCar,btnOutofCar,btnPurchase,btnKneel;
    /// <summary>
    /// Counts calls to onClickEnterCar. A value of 1 selects the first-drive waypoints and 2 the
    /// second; a third or later entry matches neither branch and reveals nothing new.
    /// </summary>
    public int countbtn;
    public GameObject PlayerHandsBf;
    [Header("GameObject to buy")]
    public GameObject objectBuy,objectBuyl12;
    [Header("Poistioning into hands of player")]
    public Vector3 Position;
    public Vector3 Rotation;

    /// <summary>
    /// Hands control to the car: the walker is hidden with its input off, the camera and minimap
    /// follow the car, and the car's constraints are cleared so it can move again after being
    /// frozen on arrival at a stop point.
    /// </summary>
    public void onClickEnterCar()
    {
        countbtn++;
        Boyfriend.SetActive(false);
        Boyfriend.GetComponent<HumanController>().enabled = false;
        FollowCam.GetComponent<FollowCamera2>().target = CarChev.transform;
        CarChev.GetComponent<RCC_CarControllerV3>().canControl = true;
        CarChev.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        Maps.GetComponent<bl_MiniMap>().m_Target = CarChev;
        if(countbtn == 1)
        {
            CarEnterPointFlowers.SetActive(true);
            
        }
        if(countbtn == 2)
        {
            Gfpoint.SetActive(true);
        }
        btnEnterCar.SetActive(false);
    }

    /// <summary>
    /// Sets the walker's Stand/Walk animator pair, where 0 means standing and 1 means walking; any
    /// other value leaves both flags unchanged.
    /// </summary>
    public void BoyfriendWalkAnimation(int Status)
    {
        if(Status == 0)
        {
            Boyfriend.GetComponent<Animator>().SetBool("Stand",true);
            Boyfriend.GetComponent<Animator>().SetBool("Walk", false);
        }
        if(Status == 1){
            Boyfriend.GetComponent<Animator>().SetBool("Stand", false);
            Boyfriend.GetComponent<Animator>().SetBool("Walk", true);
        }
    }
    /// <summary>
    /// Reverses onClickEnterCar. The walker is placed at a fixed local pose, and when countbtn is 2
    /// that pose is overwritten with a second fixed pose and the kneel point is shown.
    /// </summary>
    public void onClickExitCar()
    {
        FollowCam.GetComponent<FollowCamera2>().target = Boyfriend.transform;
        Maps.GetComponent<bl_MiniMap>().m_Target = Boyfriend;
        Boyfriend.SetActive(true);
        Boyfriend.GetComponent<HumanController>().enabled = true;
        
        // Default drop-off pose in the parent's local space; it is replaced just below on the
        // second exit.
        Boyfriend.transform.localPosition = new Vector3(394.9708f, 5.400001f, -41.83369f);
        Boyfriend.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        if(countbtn == 2)
        {
            Boyfriend.transform.localPosition = new Vector3(34.84036f, -3.312f, 53.94879f);
            Boyfriend.transform.localRotation = Quaternion.Euler(new Vector3(0, 269.766f, 0));
            KneelPoint.SetActive(true);
        }
        // Starts the walker standing; the re-enabled HumanController switches to walking once
        // vertical input is nonzero.
        BoyfriendWalkAnimation(0);
        // Shown after the first drive only; the second starts once the flowers are bought.
        if(countbtn == 1)
        {
            buyFlowerPoint.SetActive(true);
        }
        btnOutofCar.SetActive(false);
     
    }

    
    /// <summary>
    /// Completes a purchase for the current level. Level 11 puts objectBuy in the hands and reveals
    /// the car point for the next drive, and level 12 reveals the level 12 girlfriend point, the
    /// ice creams and the gang. Any other level does nothing.
    /// </summary>
    public void BuyItem()
    {
        if(Preferences.Instance.Level == 11)
        {
            // Parenting first makes Position and Rotation below relative to PlayerHandsBf, and the
            // tweens then slide the item there over 0.5 seconds.
            objectBuy.transform.parent = PlayerHandsBf.transform;
            buyFlowerPoint.SetActive(false);
            carEnterPoint.SetActive(true);
            btnPurchase.SetActive(false);
            // Removes the point's minimap marker in addition to hiding the point.
            buyFlowerPoint.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            objectBuy.transform.DOLocalMove(Position, 0.5f);
            objectBuy.transform.DOLocalRotate(Rotation, 0.5f);

        }
        if(Preferences.Instance.Level == 12)
        {
            // The level 12 item is optional and is only parented and moved into the hands when set.
            if(objectBuyl12 != null)
            {
                objectBuyl12.transform.parent = PlayerHandsBf.transform;
                objectBuyl12.transform.DOLocalMove(Position, 0.5f);
                objectBuyl12.transform.DOLocalRotate(Rotation, 0.5f);
            }
            
            buyicecreamPoint.SetActive(false);
            btnPurchase.SetActive(false);
            buyicecreamPoint.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            gfpointl12.SetActive(true);
            // Sets the carrying flag; nothing in this class clears it again.
            Boyfriend.GetComponent<Animator>().SetBool("HoldGift", true);
            Icecream1.SetActive(true);
            Icecream2.SetActive(true);
            DummyGang1.SetActive(true);
        }
    }

    /// <summary>
    /// Starts the kneel animation, gives the walker's box collider a fixed new size, hides the
    /// button, and completes the level 1.5 seconds later through the coroutine.
    /// </summary>
    public void onClickKneel()
    {
        
        Boyfriend.GetComponent<Animator>().SetBool("Kneel",true);
        Boyfriend.GetComponent<BoxCollider>().size = new Vector3(0.7119195f, 1.27f, 0.4836519f);
        StartCoroutine(DelayGameComplete());
        btnKneel.SetActive(false);
    }

    IEnumerator DelayGameComplete()
    {
        yield return new WaitForSeconds(1.5f);
        GameManager.Instance.LevelComplete();
    }
}
