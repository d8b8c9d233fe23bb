/*
 * Walks the date levels end to end against scene objects built by the SceneTest helpers. Each test
 * builds what it needs, enters detection points or presses buttons in the order a player would,
 * and lets time pass through Host. It then asserts which objects show, which animator flags are
 * set and which level loads next. DateButtons gives the level 11 and 12 tests a shared
 * ButtonScript, and Holds checks where a bought item ends up.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DateTests : SceneTest
{
    /// <summary>
    /// Sets up a ButtonScript for the given level with a boyfriend, a follow camera and a car root.
    /// The hands are parented to the boyfriend, so anything put in the hands moves with him.
    /// Position and Rotation are the in-hand offset that Holds checks.
    /// </summary>
    static ButtonScript DateButtons(int level)
    {
        Manager(level);
        ButtonScript date = Linked<ButtonScript>();
        (date.Boyfriend, date.FollowCam, date.CarChev) = (Person("Boyfriend"), FollowCam(), Root(Car()));
        date.PlayerHandsBf.transform.parent = date.Boyfriend.transform;
        Show(date.PlayerHandsBf, date.objectBuy, date.objectBuyl12);
        (date.Position, date.Rotation) = (new Vector3(0.1f, 0.2f, 0.3f), new Vector3(0, 90, 0));
        return date;
    }

    /// <summary>
    /// Waits 0.6 seconds so a delayed pickup has happened, then checks that the item is a child of
    /// the hands at the Position offset. Rotation (0, 90, 0) turns local forward (0, 0, 1) into (1,
    /// 0, 0), which is why the last check compares against that vector.
    /// </summary>
    static void Holds(ButtonScript date, GameObject item)
    {
        Host.Run(0.6f);
        Assert.Same(date.PlayerHandsBf.transform, item.transform.parent);
        Near(date.Position, item.transform.localPosition);
        Near(new Vector3(1, 0, 0), item.transform.localRotation * Vector3.forward);
    }

    /// <summary>
    /// Level eleven in order. Entering the car point offers the enter button while he stands still.
    /// Driving moves the camera and minimap to the car and reveals the flower point. Exiting gives
    /// both back to him, and buying puts the flowers in his hands. A second drive reveals the
    /// girlfriend point and a second exit the kneel point. Kneeling loads level 12 after 1.5
    /// seconds.
    /// </summary>
    [Fact]
    public void OnTheLevelElevenDateTheBoyfriendDrivesBuysTheFlowersAndKneels()
    {
        ButtonScript date = DateButtons(11);
        GameObject boyfriend = date.Boyfriend;
        EnterCar carPoint = Linked<EnterCar>();
        carPoint.btnEnterCar = date.btnEnterCar;
        Enter(carPoint, boyfriend);
        // Walking is off and he stands while the enter-car button waits to be pressed.
        Assert.True(date.btnEnterCar.activeSelf && !Marked(carPoint) && !Walks(boyfriend) && Anim(boyfriend, "Stand"));
        date.onClickEnterCar();
        Assert.True(!boyfriend.activeSelf && Drives(date.CarChev) && date.CarEnterPointFlowers.activeSelf);
        // While driving, both the follow camera and the minimap target the car, not the hidden
        // boyfriend.
        Assert.Equal((date.CarChev.transform, date.CarChev), (Cam(date.FollowCam).target, MapTarget(date.Maps)));
        date.onClickExitCar();
        Assert.True(boyfriend.activeSelf && Walks(boyfriend) && Anim(boyfriend, "Stand") && MapTarget(date.Maps) == boyfriend);
        BuyingScript shop = Linked<BuyingScript>();
        shop.btnPurchase = date.btnPurchase;
        Enter(shop, boyfriend);
        Assert.True(date.btnPurchase.activeSelf);
        date.BuyItem();
        // After buying, the flower point and purchase button go away and the car point returns for
        // the next drive.
        Assert.True(date.carEnterPoint.activeSelf && Hidden(date.buyFlowerPoint, date.btnPurchase));
        Holds(date, date.objectBuy);
        // These are the same enter and exit buttons as before; what they reveal depends on how far
        // the date has gone.
        date.onClickEnterCar();
        Assert.True(date.Gfpoint.activeSelf);
        date.onClickExitCar();
        Assert.True(date.KneelPoint.activeSelf);
        // The kneel point puts him at a fixed spot with a heading of about 270 degrees.
        Placed(boyfriend, new Vector3(34.84036f, -3.312f, 53.94879f), 269.766f);
        KneelScript kneel = Linked<KneelScript>();
        kneel.FollowCamera = date.FollowCam;
        Enter(kneel, boyfriend);
        // Entering the kneel area swaps the follow camera for the kneel camera and stops walking,
        // so the kneel button is the only way on.
        Assert.True(Active(kneel.kneelBtn, kneel.Camera) && !date.FollowCam.activeSelf && !Walks(boyfriend));
        date.onClickKneel();
        Assert.True(Anim(boyfriend, "Kneel"));
        LoadsAfter(1.5f, "Loading", 12);
    }

    /// <summary>
    /// On level 12 the same BuyItem reveals the ice creams, the girlfriend point and the gang, and
    /// sets HoldGift. The item held is objectBuyl12 rather than objectBuy.
    /// </summary>
    [Fact]
    public void OnLevelTwelveTheBoughtIceCreamGoesIntoHisHandsAndTheGangShows()
    {
        ButtonScript date = DateButtons(12);
        date.BuyItem();
        Assert.True(Active(date.gfpointl12, date.Icecream1, date.Icecream2, date.DummyGang1) && Anim(date.Boyfriend, "HoldGift"));
        Assert.False(Marked(date.buyicecreamPoint.transform));
        Holds(date, date.objectBuyl12);
    }

    /// <summary>
    /// On entry the screen fades, and the controls, minimap canvas and the point's own mesh are
    /// turned off. After 1.1 seconds the dummy gang, dummy boyfriend and cutscene camera replace
    /// the real ones. Level 13 loads 2.4 seconds later.
    /// </summary>
    [Fact]
    public void AtTheGirlfriendPointTheCutsceneTakesOverAndTheLevelCompletes()
    {
        Manager(12);
        GfPointCutScene point = Linked<GfPointCutScene>();
        Show(point.FollowCam, point.AnimationGang, point.controls);
        GameObject boyfriend = Person("Boyfriend");
        Enter(point, boyfriend);
        Assert.True(point.FadeScreen.activeSelf && Animating(point.FadeScreen) && !point.controls.activeSelf);
        Assert.False(CanvasOn(point.map) || point.GetComponent<MeshRenderer>().enabled);
        Host.Run(1.1f);
        Assert.True(Active(point.DummyGang, point.DummyBoyfriend, point.Camera) && Hidden(boyfriend, point.FollowCam, point.AnimationGang));
        LoadsAfter(2.4f, "Loading", 13);
    }

    /// <summary>
    /// PurchaseBtn.GiftObject is static, and it carries the gift from the button point to
    /// PurchaseScript, which moves it into the hands.
    /// </summary>
    [Fact]
    public void BuyingAGiftPutsItInTheHandsAndOnLevelFiveCompletesTheLevel()
    {
        PurchaseBtn shop = Linked<PurchaseBtn>();
        PurchaseScript buy = Linked<PurchaseScript>();
        (buy.Player, buy.Position) = (Person(), new Vector3(1, 2, 3));
        // A person other than the boyfriend entering and leaving must neither show the button nor
        // set the gift.
        Enter(shop, buy.Player);
        Exit(shop, buy.Player);
        Assert.True(!shop.Button.activeSelf && PurchaseBtn.GiftObject == null);
        Enter(shop, Person("Boyfriend"));
        Assert.True(shop.Button.activeSelf && PurchaseBtn.GiftObject == shop.Gift);
        buy.onBtnClick();
        Assert.True(Anim(buy.Player, "HoldGift") && shop.Gift.transform.parent == buy.PlayerHands.transform);
        Near(buy.Position, shop.Gift.transform.localPosition);
        // The same click on level 5 also loads level 6 at once; this is the level-completing case.
        Manager(5);
        buy.onBtnClick();
        Assert.Equal(("Loading", 6), Loaded());
    }

    /// <summary>
    /// On level 7 the kitchen point moves the tray into the hands at a fixed local offset and swaps
    /// markers a1, a2 for a3, a4 and the exit cube. The serve point then sets out the tea and
    /// fades. After 0.8 seconds it seats the player at the table, and level 8 loads 1.9 seconds
    /// after that.
    /// </summary>
    [Fact]
    public void ServingTeaCarriesTheTrayToTheTableSeatsThePlayerAndCompletesTheLevel()
    {
        Manager(7);
        KitchenDetectionPoint kitchen = Linked<KitchenDetectionPoint>();
        Show(kitchen.Tray, kitchen.CubeEnter, kitchen.a1, kitchen.a2);
        GameObject player = Person();
        Enter(kitchen, player);
        Assert.True(Anim(player, "HoldGift") && kitchen.Tray.transform.parent == kitchen.Hands.transform && !Marked(kitchen));
        Near(new Vector3(0.04650557f, 0.1255429f, 0.2331709f), kitchen.Tray.transform.localPosition);
        Assert.True(Active(kitchen.CubeExit, kitchen.servPoint, kitchen.a3, kitchen.a4) && Hidden(kitchen.CubeEnter, kitchen.a1, kitchen.a2));
        ServePointScript serve = Linked<ServePointScript>();
        serve.handTray = kitchen.Tray;
        Show(serve.magiclit, serve.F_cam, serve.Controls);
        Enter(serve, player);
        Assert.True(Active(serve.Teaset, serve.FdScreen) && Animating(serve.FdScreen) && Hidden(serve.handTray, serve.magiclit));
        Host.Run(0.8f);
        Assert.True(Anim(player, "Sit") && serve.camera.activeSelf && Hidden(serve.F_cam, serve.Controls));
        Placed(player, new Vector3(27.547f, -3.273f, 50.794f), 268.25f);
        LoadsAfter(1.9f, "Loading", 8);
    }

    /// <summary>
    /// Both end points follow one rule: entering loads the next level two seconds later. Host.Reset
    /// separates the level 4 check from the level 5 one.
    /// </summary>
    [Fact]
    public void ReachingTheEndPointCheersAndCompletesTheLevel()
    {
        Manager(4);
        GirlFriendStandPoint stand = Linked<GirlFriendStandPoint>();
        stand.magiclight.SetActive(true);
        GameObject player = Person();
        Enter(stand, player);
        Assert.True(!stand.magiclight.activeSelf && Anim(player, "ShakeHand") && Anim(stand.Boyfriend, "Cheer"));
        LoadsAfter(2, "Loading", 5);
        Host.Reset();
        Manager(5);
        Enter(Add<L7LC>(), Person());
        LoadsAfter(2, "Loading", 6);
    }

    /// <summary>
    /// On level 10 the boyfriend's spline walk stays off until between 1.9 and 3.1 seconds after
    /// entry. At that point the punch button and canvas show and the girlfriend takes her combat
    /// stance. At speed 2 he covers the 10 units to his only path point within the 5 seconds that
    /// follow.
    /// </summary>
    [Fact]
    public void InTheFightTheBoyfriendWalksInAndFourHandHitsCompleteTheLevel()
    {
        Manager(10);
        DetectionPoint1 point = Linked<DetectionPoint1>();
        point.boyfriend.SetActive(true);
        SWS.splineMove walk = point.boyfriend.AddComponent<SWS.splineMove>();
        (walk.enabled, walk.speed, walk.pathPoints) = (false, 2, new[] { Obj().transform });
        walk.pathPoints[0].position = new Vector3(0, 0, 10);
        Enter(point, Person());
        Host.Run(1.9f);
        Assert.False(walk.enabled || point.PunchButton.activeSelf);
        Host.Run(1.2f);
        Assert.True(walk.enabled && Anim(point.boyfriend, "Walk") && Active(point.PunchButton, point.Canvas) && Anim(point.GirlFriend, "Combat"));
        Punch punch = point.PunchButton.AddComponent<Punch>();
        punch.Girlfriend = point.GirlFriend;
        punch.onClickBtn();
        Assert.True(Anim(point.GirlFriend, "Punch") && Punch.Punched);
        Host.Run(5);
        Placed(point.boyfriend, walk.pathPoints[0].position);
        // Each object named Hand that enters lowers the health fill by a quarter, giving 0.75,
        // 0.5, 0.25 and then 0 on the fourth hit, which loads level 11.
        HealthDown health = Add<HealthDown>();
        health.Image = Add<Image>().gameObject;
        for (int hit = 3; hit >= 0; hit--)
        {
            Enter(health, Obj("Hand"));
            Assert.Equal(hit * 0.25f, health.Image.GetComponent<Image>().fillAmount);
        }
        LoadsAfter(1, "Loading", 11);
    }

    /// <summary>
    /// Boarding hides the player and normal controls, shows the copter controls and pad, and raises
    /// the far clip plane from 100 to 1000. It frames the copter with height 5.3, distance 16.46
    /// and angle 3.14, in the same order as LevelHandler's Height, Distance and angle. Landing
    /// freezes the copter onto the pad, places the girlfriend at Position and gives her the minimap
    /// and a closer camera.
    /// </summary>
    [Fact]
    public void TheHelicopterFliesThePlayerToThePadWhereTheGirlfriendTakesOver()
    {
        HelicopterDetection board = Linked<HelicopterDetection>();
        (board.FollowCam, board.Copter) = (FollowCam(), Obj("Copter").transform);
        board.FollowCam.GetComponent<Camera>().farClipPlane = 100;
        board.Controls.SetActive(true);
        GameObject player = Person(), copter = board.Copter.gameObject;
        Enter(board, player);
        Assert.True(Active(board.HeliPad, board.CopCon, board.CopterControls) && Hidden(player, board.Controls) && !Marked(board));
        Assert.True(board.FollowCam.GetComponent<Camera>().farClipPlane == 1000 && MapTarget(board.map) == board.gameObject);
        Framed(board.FollowCam, board.Copter, 5.3f, 16.46f, 3.14f);
        // The ring hides itself once the copter passes into it.
        NewBehaviourScript ring = Add<NewBehaviourScript>();
        Enter(ring, copter);
        Assert.False(ring.gameObject.activeSelf);
        CopterDetectionPoint pad = Linked<CopterDetectionPoint>();
        (pad.FollowCam, pad.Map, pad.Controls, pad.CopCon, pad.CopterControls) = (board.FollowCam, board.map, board.Controls, board.CopCon, board.CopterControls);
        (pad.Position, pad.transform.position) = (new Vector3(1, 0, 1), new Vector3(5, 0, 5));
        // A Rigidbody is added so landing has a body to freeze.
        copter.AddComponent<Rigidbody>();
        Enter(pad, copter);
        Assert.True(Active(pad.CompletePoint, pad.GirlFriend, pad.Controls) && Hidden(pad.CopCon, pad.CopterControls));
        Assert.True(Frozen(copter) && !Marked(pad) && MapTarget(pad.Map) == pad.GirlFriend);
        Placed(copter, pad.transform.position);
        Placed(pad.GirlFriend, pad.Position);
        Framed(pad.FollowCam, pad.TransformGF, 1.6f, 2.85f, 15.77f);
    }

    /// <summary>
    /// An object that is not a person leaves the doors alone, and a person opens both. DoorClose
    /// sets both doors to Close and clears Open. PlayerScript opens its door and then deactivates
    /// itself. PetPoint reacts to an object named Dog.
    /// </summary>
    [Fact]
    public void DoorsOpenAndCloseForThePlayerAndThePetPointShowsItsButton()
    {
        DoorOpen open = Linked<DoorOpen>();
        Enter(open, Obj());
        Assert.False(Animating(open.Door1));
        Enter(open, Person());
        Assert.True(Animating(open.Door1) && Animating(open.Door2));
        DoorClose close = Add<DoorClose>();
        (close.Door1, close.Door2) = (open.Door1, open.Door2);
        Enter(close, Person());
        Assert.True(Anim(open.Door1, "Close") && Anim(open.Door2, "Close") && !Anim(open.Door2, "Open"));
        PlayerScript once = Linked<PlayerScript>();
        Enter(once, Person());
        Assert.True(Animating(once.Door) && !once.gameObject.activeSelf);
        PetPoint pet = Linked<PetPoint>();
        Enter(pet, Obj("Dog"));
        Assert.True(pet.Button.activeSelf);
    }
}
