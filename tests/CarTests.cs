/*
 * Tests of the car scripts (picking, parking, stepping out, boarding, the fade and the gates) run
 * in the stubbed engine with helpers inherited from SceneTest. Each test sets a level, builds its
 * objects, and triggers a script by entering its trigger or calling its button handler. It then
 * checks which objects are shown or hidden, whether cars drive or are frozen, where people end up
 * and which scene and level load next. Timed effects are pinned by running Host just before and
 * just after the expected moment, as with 1.4 s and then 0.2 s more for the fade.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CarTests : SceneTest
{
    // A linked spot at (5, 0, 5) turned 90 degrees.
    static T Spot<T>() where T : Component, new()
    {
        T spot = Linked<T>();
        (spot.transform.position, spot.transform.rotation) = (new Vector3(5, 0, 5), Quaternion.Euler(0, 90, 0));
        return spot;
    }

    static GameObject DrivingCar()
    {
        GameObject car = Car();
        // Control starts on, so a later !Drives proves the spot took it away.
        Root(car).GetComponent<RCC_CarControllerV3>().canControl = true;
        return car;
    }

    static void Parked(GameObject car)
    {
        Placed(Root(car), new Vector3(5, 0, 5), 90);
        Assert.True(Frozen(Root(car)));
    }

    [Fact]
    public void PickingTheCarInRangeDrivesItAndOnLevelNineHandsItOnWhileNoCarInRangeDoesNothing()
    {
        Level(9);
        CarStandPoint stand = Linked<CarStandPoint>();
        CarSelection select = Linked<CarSelection>();
        (stand.CarAssigned, stand.ButtonSelectCar, select.FollowCam, select.Player) = (Root(Car()), select.gameObject, FollowCam(), Person());
        select.CarSelectionPoints.SetActive(true);
        // One frame lets the stand hide its select button before the player ever enters.
        Host.Frame(0.1f);
        Assert.False(stand.ButtonSelectCar.activeSelf);
        // Entering and leaving before the click must change nothing: the player stays, the button
        // stays hidden and the car is not driven.
        Enter(stand, select.Player);
        Exit(stand, select.Player);
        select.onClickButton();
        Assert.True(select.Player.activeSelf && !stand.ButtonSelectCar.activeSelf && !Drives(stand.CarAssigned));
        Enter(stand, select.Player);
        Assert.True(stand.ButtonSelectCar.activeSelf);
        select.onClickButton();
        Assert.True(Active(select.DropPoint, select.OpenGateDetection, select.L9DP, select.L9Cube));
        Assert.True(Hidden(select.Player, select.CarSelectionPoints, select.Level8DP, stand.ButtonSelectCar) && Drives(stand.CarAssigned));
        Framed(select.FollowCam, stand.CarTransform, 1.34f, 7.47f, 18.7f);
        // The picked car is also what the map follows and what LevelHandler's static car fields
        // point to.
        Assert.Equal((stand.CarAssigned, stand.CarAssigned, stand.CarTransform), (MapTarget(select.Map), LevelHandler.CarObject, LevelHandler.Cartransform));
    }

    [Fact]
    public void CarDetectionParksEachCarShowsTheCubeFromTheSecondAndStopsDrivingOnLevelNine()
    {
        Level(9);
        CarDetection spot = Spot<CarDetection>();
        spot.CFCanvas = spot.GetComponent<Canvas>();
        GameObject first = DrivingCar(), second = DrivingCar();
        Enter(spot, first);
        Parked(first);
        // On level 9 the first car stops driving, the button shows, the cube stays hidden and the
        // spot's marker and renderer go off.
        Assert.True(!Drives(Root(first)) && spot.button.activeSelf && !spot.Cube.activeSelf);
        Assert.False(Marked(spot) || spot.GetComponent<MeshRenderer>().enabled);
        Assert.Equal((Root(first), Root(first).transform, 2), (CarDetection.CM, CarDetection.CT, spot.CFCanvas.sortingOrder));
        // The second car comes after switching to level 4; it keeps driving, the cube shows and
        // the static CM now names it.
        Level(4);
        Enter(spot, second);
        Parked(second);
        Assert.True(Drives(Root(second)) && spot.Cube.activeSelf && CarDetection.CM == Root(second));
    }

    [Fact]
    public void OtherParkingSpotsFreezeAndSnapTheCarAndExitCarGivesTheBoyfriendHisWalking()
    {
        CDL8 spot8 = Spot<CDL8>();
        CarExitGeneric exit = Spot<CarExitGeneric>();
        ExitCar exitCar = Spot<ExitCar>();
        // Walking starts off, so Walks afterwards proves ExitCar turned it on.
        exitCar.Boyfriend = Person("Boyfriend", walks: false);
        GameObject a = DrivingCar(), b = DrivingCar(), c = DrivingCar();
        Enter(spot8, a);
        Parked(a);
        Assert.True(!Drives(Root(a)) && spot8.button.activeSelf && !Marked(spot8) && !spot8.GetComponent<MeshRenderer>().enabled);
        Assert.Equal((Root(a), Root(a).transform), (CDL8.CM, CDL8.CT));
        Enter(exit, b);
        Parked(b);
        Assert.True(!Drives(Root(b)) && exit.Button.activeSelf && !Marked(exit) && !exit.gameObject.activeSelf);
        Enter(exitCar, c);
        Parked(c);
        Assert.True(!Root(c).GetComponent<RCC_CarControllerV3>().enabled && Walks(exitCar.Boyfriend));
    }

    static OutofCarPlayer ExitButton(int level)
    {
        Level(level);
        OutofCarPlayer button = Linked<OutofCarPlayer>();
        (button.Player, button.Girlfriend, button.FollowCam) = (Person("Boyfriend", walks: false), Person("Player", false, false), FollowCam());
        (button.TransformPlayer, button.TransformGirlfriend) = (button.Player.transform, button.Girlfriend.transform);
        return button;
    }

    static void OnFoot(OutofCarPlayer button, GameObject person)
    {
        Assert.True(person.activeSelf && Walks(person) && !button.gameObject.activeSelf);
        Assert.Equal((person, person.transform, 2.6f), (MapTarget(button.Map), Cam(button.FollowCam).target, Cam(button.FollowCam).distance));
    }

    static void Click(OutofCarPlayer button)
    {
        // A click hides the button, so it is switched back on before each press.
        button.gameObject.SetActive(true);
        button.onClickBtn();
    }

    [Fact]
    public void SteppingOutOnLevelFourWalksThePlayerAndPosesBothWithTheGiftThenLevelFiveCountsItsOwnExits()
    {
        // The 3.3 s run after LevelComplete must end in GamePlay with the saved level raised to 5.
        Scenes.Contents["Loading"] = () => Add<LoadingScene>();
        Manager(4);
        OutofCarPlayer button = ExitButton(4);
        (button.Position, button.Rotation) = (new Vector3(1, 0, 1), new Vector3(0, 90, 0));
        // On level 4 the first click puts the player on foot at Position facing 90 degrees; the
        // second poses both people at fixed points with HoldGift.
        Click(button);
        OnFoot(button, button.Player);
        Placed(button.Player, button.Position, 90);
        Click(button);
        Near(new Vector3(26.51f, -3.29f, 51.3f), button.Player.transform.position);
        Near(new Vector3(12.87f, -3.217f, 50.9f), button.Girlfriend.transform.position);
        Assert.True(Anim(button.Player, "HoldGift"));
        GameManager.Instance.LevelComplete();
        Host.Run(3.3f);
        Assert.Equal(("GamePlay", 5), (Application.loadedLevelName, Preferences.Instance.Level));
        // Level 5 puts the girlfriend on foot first, and its second click swaps the two fixed
        // points used on level 4.
        button = ExitButton(5);
        Click(button);
        OnFoot(button, button.Girlfriend);
        Click(button);
        Near(new Vector3(12.87f, -3.217f, 50.9f), button.Player.transform.position);
        Near(new Vector3(26.51f, -3.29f, 51.3f), button.Girlfriend.transform.position);
    }

    [Fact]
    public void SteppingOutOnLevelsEightAndNineGivesTheGirlfriendControl()
    {
        // Levels 8 and 9 put the girlfriend on foot at their own fixed points; on level 9 the
        // boyfriend is left without walking.
        OutofCarPlayer button = ExitButton(8);
        Click(button);
        OnFoot(button, button.Girlfriend);
        Near(new Vector3(634.704f, -0.4627f, -440.34f), button.Girlfriend.transform.position);
        Near(new Vector3(631.976f, -0.6599f, -437.93f), button.Player.transform.position);
        button = ExitButton(9);
        Click(button);
        OnFoot(button, button.Girlfriend);
        Near(new Vector3(277.108f, -2.766459f, 476.01f), button.Girlfriend.transform.position);
        Assert.False(Walks(button.Player));
    }

    [Fact]
    public void DrivingOnAfterTheFadeFreesTheParkedCar()
    {
        GameObject car = DrivingCar();
        Enter(Spot<CarDetection>(), car);
        FadeScreen fade = Linked<FadeScreen>();
        fade.FollowCam = FollowCam();
        fade.onButtonClick();
        // At 1.4 s the fade still animates and the car is still frozen; 0.2 s later the car drives
        // freely and the map follows it.
        Host.Run(1.4f);
        Assert.True(fade.FadScreen.activeSelf && Animating(fade.FadScreen) && Frozen(Root(car)));
        Host.Run(0.2f);
        Assert.True(!Animating(fade.FadScreen) && fade.finalP.activeSelf && !fade.gameObject.activeSelf && Drives(Root(car)) && !Frozen(Root(car)) && MapTarget(fade.Map) == Root(car));
        Framed(fade.FollowCam, Root(car).transform, 1.34f, 7.47f, 18.7f);
    }

    [Fact]
    public void TheBoyfriendBoardingTheCarVanishesAndTheCarDrives()
    {
        GameObject car = Car();
        // The car starts frozen and is stored in LevelHandler's fields, so !Frozen after boarding
        // shows that GetInCar freed that very car.
        Root(car).GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        (LevelHandler.CarObject, LevelHandler.Cartransform) = (car, car.transform);
        GetInCar board = Linked<GetInCar>();
        board.FollowCam = FollowCam();
        GameObject boyfriend = Person("Boyfriend");
        Enter(board, boyfriend);
        Assert.True(!boyfriend.activeSelf && Drives(Root(car)) && !Frozen(Root(car)) && MapTarget(board.map) == car);
        Framed(board.FollowCam, car.transform, 1.5f, 7.61f, 17.37f);
        Assert.True(Active(board.DropPoint, board.GateDetector));
    }

    [Fact]
    public void TheGateButtonShowsOnceOpensTheGatesAndTheGateAndTheLastPointCompleteTheLevel()
    {
        Manager(7);
        GateBtn gate = Linked<GateBtn>();
        OpenGate open = gate.ButtonOpenGate.AddComponent<OpenGate>();
        (open.Gate1, open.Gate2) = (Prop(), Prop());
        GameObject player = Person();
        Enter(gate, player);
        // The first entry shows the open-gate button with Open; after it is hidden, a second entry
        // does not bring it back.
        Assert.True(open.gameObject.activeSelf && Animating(open.gameObject) && Anim(open.gameObject, "Open"));
        open.gameObject.SetActive(false);
        Enter(gate, player);
        Assert.False(open.gameObject.activeSelf);
        open.gameObject.SetActive(true);
        // Clicking opens both gates and plays Close on the button, whose animation stops between
        // 2.9 s and 3.1 s later.
        open.onClickBtn();
        Assert.True(Animating(open.Gate1) && Anim(open.Gate1, "Open") && Anim(open.Gate2, "Open") && !Anim(open.Gate2, "Close"));
        Assert.True(Anim(open.gameObject, "Close") && !Anim(open.gameObject, "Open"));
        Host.Run(2.9f);
        Assert.True(Animating(open.gameObject));
        Host.Run(0.2f);
        Assert.False(Animating(open.gameObject));
        GateComplete done = Spot<GateComplete>();
        GameObject car = DrivingCar();
        Enter(done, car);
        Parked(car);
        Assert.False(done.GetComponent<MeshRenderer>().enabled);
        // LoadsAfter expects the Loading scene with level 8 once 1.5 s have passed after parking.
        LoadsAfter(1.5f, "Loading", 8);
        Manager(9);
        L9Final last = Linked<L9Final>();
        Enter(last, Car());
        // A car reaching L9Final drops the controls canvas to sorting order -1 and loads Loading
        // with level 10.
        Assert.Equal(-1, last.Controls.GetComponent<Canvas>().sortingOrder);
        Assert.Equal(("Loading", 10), Loaded());
    }
}
