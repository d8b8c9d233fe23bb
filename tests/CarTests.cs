using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CarTests : SceneTest
{
    // A spot at (5, 0, 5) turned 90 degrees, with its minimap marker and mesh.
    static T Spot<T>() where T : Component, new()
    {
        T spot = Add<T>();
        spot.gameObject.AddComponent<bl_MiniMapItem>();
        spot.gameObject.AddComponent<MeshRenderer>();
        spot.transform.position = new Vector3(5, 0, 5);
        spot.transform.rotation = Quaternion.Euler(0, 90, 0);
        return spot;
    }

    static GameObject DrivingCar()
    {
        GameObject car = Car();
        Root(car).GetComponent<RCC_CarControllerV3>().canControl = true;
        return car;
    }

    static void Parked(GameObject root)
    {
        Near(new Vector3(5, 0, 5), root.transform.position);
        Assert.Equal(90, root.transform.eulerAngles.y, 3);
        Assert.True(Frozen(root));
    }

    static bool Marked(Component spot) => spot.GetComponent<bl_MiniMapItem>().markerShown;

    static (CarStandPoint, CarSelection) StandPoint()
    {
        CarStandPoint stand = Add<CarStandPoint>();
        GameObject car = Car();
        (stand.ButtonSelectCar, stand.CarAssigned, stand.CarTransform) = (Obj(), Root(car), car.transform);
        CarSelection select = stand.ButtonSelectCar.AddComponent<CarSelection>();
        (select.Map, select.FollowCam, select.Player, select.CarSelectionPoints) = (Map(), FollowCam().gameObject, Person(), Obj());
        (select.DropPoint, select.OpenGateDetection) = (Obj(active: false), Obj(active: false));
        (select.Level8DP, select.L9DP, select.L9Cube) = (Obj(active: false), Obj(active: false), Obj(active: false));
        Host.Frame(0.1f);
        return (stand, select);
    }

    [Fact]
    public void PickingTheCarInRangeDrivesItAndOnLevelNineHandsItOn()
    {
        Preferences.Instance.Level = 9;
        (CarStandPoint stand, CarSelection select) = StandPoint();
        Assert.False(stand.ButtonSelectCar.activeSelf);
        Enter(stand, select.Player);
        Assert.True(stand.ButtonSelectCar.activeSelf);
        select.onClickButton();
        Assert.True(Active(select.DropPoint, select.OpenGateDetection, select.L9DP, select.L9Cube));
        Assert.True(Hidden(select.Player, select.CarSelectionPoints, select.Level8DP, stand.ButtonSelectCar));
        Assert.True(Drives(stand.CarAssigned));
        Assert.Same(stand.CarAssigned, MapTarget(select.Map));
        FollowCamera2 cam = Cam(select.FollowCam);
        Assert.Equal((stand.CarTransform, 1.34f, 7.47f, 18.7f), (cam.target, cam.height, cam.distance, cam.Angle));
        Assert.Same(stand.CarAssigned, LevelHandler.CarObject);
        Assert.Same(stand.CarTransform, LevelHandler.Cartransform);
    }

    [Fact]
    public void LeavingTheStandPointClearsItsCarSoAClickDoesNothingAndLevelEightShowsItsDropPoint()
    {
        Preferences.Instance.Level = 8;
        (CarStandPoint stand, CarSelection select) = StandPoint();
        Enter(stand, select.Player);
        Exit(stand, select.Player);
        Assert.False(stand.ButtonSelectCar.activeSelf);
        select.onClickButton();
        Assert.True(select.Player.activeSelf && !Drives(stand.CarAssigned));
        Enter(stand, select.Player);
        select.onClickButton();
        Assert.True(select.Level8DP.activeSelf && !select.L9DP.activeSelf && Drives(stand.CarAssigned));
    }

    [Fact]
    public void CarDetectionParksEachCarShowsTheCubeFromTheSecondAndStopsDrivingOnLevelNine()
    {
        Preferences.Instance.Level = 9;
        CarDetection spot = Spot<CarDetection>();
        (spot.button, spot.Cube, spot.CFCanvas) = (Obj(active: false), Obj(active: false), Add<Canvas>());
        GameObject firstCar = DrivingCar(), first = Root(firstCar);
        Enter(spot, firstCar);
        Parked(first);
        Assert.True(!Drives(first) && spot.button.activeSelf && !spot.Cube.activeSelf);
        Assert.False(Marked(spot) || spot.GetComponent<MeshRenderer>().enabled);
        Assert.Equal((first, first.transform, 2), (CarDetection.CM, CarDetection.CT, spot.CFCanvas.sortingOrder));
        Preferences.Instance.Level = 4;
        GameObject second = DrivingCar();
        Enter(spot, second);
        Parked(Root(second));
        Assert.True(Drives(Root(second)) && spot.Cube.activeSelf);
        Assert.Same(Root(second), CarDetection.CM);
    }

    [Fact]
    public void OtherParkingSpotsFreezeAndSnapTheCarAndExitCarGivesTheBoyfriendHisWalking()
    {
        CDL8 spot8 = Spot<CDL8>();
        spot8.button = Obj(active: false);
        CarExitGeneric exit = Spot<CarExitGeneric>();
        exit.Button = Obj(active: false);
        ExitCar exitCar = Spot<ExitCar>();
        exitCar.Boyfriend = Person("Boyfriend");
        exitCar.Boyfriend.GetComponent<HumanController>().enabled = false;
        GameObject a = DrivingCar(), b = DrivingCar(), c = DrivingCar();
        Enter(spot8, a);
        Parked(Root(a));
        Assert.True(!Drives(Root(a)) && spot8.button.activeSelf && !Marked(spot8) && !spot8.GetComponent<MeshRenderer>().enabled);
        Assert.Equal((Root(a), Root(a).transform), (CDL8.CM, CDL8.CT));
        Enter(exit, b);
        Parked(Root(b));
        Assert.True(!Drives(Root(b)) && exit.Button.activeSelf && !Marked(exit) && !exit.gameObject.activeSelf);
        Enter(exitCar, c);
        Parked(Root(c));
        Assert.False(Root(c).GetComponent<RCC_CarControllerV3>().enabled);
        Assert.True(exitCar.Boyfriend.GetComponent<HumanController>().enabled);
    }

    static OutofCarPlayer ExitButton(int level)
    {
        Preferences.Instance.Level = level;
        OutofCarPlayer button = Add<OutofCarPlayer>();
        (button.Player, button.Girlfriend, button.Map, button.FollowCam) = (Person("Boyfriend"), Person(active: false), Map(), FollowCam().gameObject);
        (button.TransformPlayer, button.TransformGirlfriend) = (button.Player.transform, button.Girlfriend.transform);
        button.Girlfriend.GetComponent<HumanController>().enabled = button.Player.GetComponent<HumanController>().enabled = false;
        return button;
    }

    static void OnFoot(OutofCarPlayer button, GameObject person)
    {
        Assert.True(person.activeSelf && person.GetComponent<HumanController>().enabled && !button.gameObject.activeSelf);
        Assert.Same(person, MapTarget(button.Map));
        Assert.Equal((person.transform, 2.6f), (Cam(button.FollowCam).target, Cam(button.FollowCam).distance));
    }

    static void Click(OutofCarPlayer button)
    {
        button.gameObject.SetActive(true);
        button.onClickBtn();
    }

    [Fact]
    public void SteppingOutOnLevelFourWalksThePlayerAndTheSecondExitPosesBothWithTheGift()
    {
        OutofCarPlayer button = ExitButton(4);
        (button.Position, button.Rotation) = (new Vector3(1, 0, 1), new Vector3(0, 90, 0));
        Click(button);
        OnFoot(button, button.Player);
        Near(button.Position, button.Player.transform.position);
        Assert.Equal(90, button.Player.transform.eulerAngles.y, 3);
        Assert.False(Anim(button.Player, "HoldGift"));
        Click(button);
        Near(new Vector3(26.51f, -3.29f, 51.3f), button.Player.transform.position);
        Near(new Vector3(12.87f, -3.217f, 50.9f), button.Girlfriend.transform.position);
        Assert.True(Anim(button.Player, "HoldGift"));
    }

    [Fact]
    public void LevelFivePlayedAfterLevelFourCountsItsOwnExits()
    {
        Scenes.Contents["Loading"] = () => Add<LoadingScene>();
        OutofCarPlayer button = ExitButton(4);
        Manager();
        Click(button);
        Click(button);
        GameManager.Instance.LevelComplete();
        Host.Run(3.3f);
        Assert.Equal(("GamePlay", 5), (Application.loadedLevelName, Preferences.Instance.Level));
        button = ExitButton(5);
        Click(button);
        OnFoot(button, button.Girlfriend);
        Near(new Vector3(384.431f, -4.1199f, -311.91f), button.Girlfriend.transform.position);
        Click(button);
        Near(new Vector3(12.87f, -3.217f, 50.9f), button.Player.transform.position);
        Near(new Vector3(26.51f, -3.29f, 51.3f), button.Girlfriend.transform.position);
    }

    [Fact]
    public void SteppingOutOnLevelsEightAndNineGivesTheGirlfriendControl()
    {
        OutofCarPlayer button = ExitButton(8);
        Click(button);
        OnFoot(button, button.Girlfriend);
        Near(new Vector3(634.704f, -0.4627f, -440.34f), button.Girlfriend.transform.position);
        Near(new Vector3(631.976f, -0.6599f, -437.93f), button.Player.transform.position);
        button = ExitButton(9);
        Click(button);
        OnFoot(button, button.Girlfriend);
        Near(new Vector3(277.108f, -2.766459f, 476.01f), button.Girlfriend.transform.position);
        Assert.False(button.Player.GetComponent<HumanController>().enabled);
    }

    [Fact]
    public void DrivingOnAfterTheFadeFreesTheParkedCar()
    {
        CarDetection spot = Spot<CarDetection>();
        (spot.button, spot.Cube) = (Obj(active: false), Obj(active: false));
        GameObject car = DrivingCar();
        Enter(spot, car);
        FadeScreen fade = Add<FadeScreen>();
        (fade.FadScreen, fade.FollowCam, fade.Map, fade.finalP) = (Add<Animator>(active: false).gameObject, FollowCam().gameObject, Map(), Obj(active: false));
        fade.onButtonClick();
        Assert.True(fade.FadScreen.activeSelf && fade.finalP.activeSelf && !fade.gameObject.activeSelf);
        Assert.True(Drives(Root(car)) && !Frozen(Root(car)));
        Assert.Same(Root(car), MapTarget(fade.Map));
        FollowCamera2 cam = Cam(fade.FollowCam);
        Assert.Equal((Root(car).transform, 1.34f, 7.47f, 18.7f), (cam.target, cam.height, cam.distance, cam.Angle));
    }

    [Fact]
    public void TheBoyfriendBoardingTheCarVanishesAndTheCarDrives()
    {
        GameObject car = Car();
        Root(car).GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        (LevelHandler.CarObject, LevelHandler.Cartransform) = (car, car.transform);
        GetInCar board = Add<GetInCar>();
        (board.map, board.FollowCam, board.DropPoint, board.GateDetector) = (Map(), FollowCam().gameObject, Obj(active: false), Obj(active: false));
        GameObject boyfriend = Person("Boyfriend");
        Enter(board, boyfriend);
        Assert.True(!boyfriend.activeSelf && Drives(Root(car)) && !Frozen(Root(car)));
        Assert.Same(car, MapTarget(board.map));
        FollowCamera2 cam = Cam(board.FollowCam);
        Assert.Equal((car.transform, 1.5f, 7.61f, 17.37f), (cam.target, cam.height, cam.distance, cam.Angle));
        Assert.True(Active(board.DropPoint, board.GateDetector));
    }

    [Fact]
    public void TheGateButtonShowsOnceOpensTheGatesAndTheGateCompletesTheLevel()
    {
        Preferences.Instance.Level = 7;
        Manager();
        GateBtn gate = Add<GateBtn>();
        gate.ButtonOpenGate = Add<Animator>(active: false).gameObject;
        Animator buttonAnimator = gate.ButtonOpenGate.GetComponent<Animator>();
        buttonAnimator.enabled = false;
        OpenGate open = gate.ButtonOpenGate.AddComponent<OpenGate>();
        (open.Gate1, open.Gate2) = (Add<Animator>().gameObject, Add<Animator>().gameObject);
        GameObject player = Person();
        Enter(gate, player);
        Assert.True(gate.ButtonOpenGate.activeSelf && buttonAnimator.enabled && Anim(open.gameObject, "Open"));
        gate.ButtonOpenGate.SetActive(false);
        Enter(gate, player);
        Assert.False(gate.ButtonOpenGate.activeSelf);
        gate.ButtonOpenGate.SetActive(true);
        open.onClickBtn();
        Assert.True(Anim(open.Gate1, "Open") && Anim(open.Gate2, "Open") && !Anim(open.Gate2, "Close"));
        Assert.True(Anim(open.gameObject, "Close") && !Anim(open.gameObject, "Open"));
        Host.Run(2.9f);
        Assert.True(buttonAnimator.enabled);
        Host.Run(0.2f);
        Assert.False(buttonAnimator.enabled);
        GateComplete done = Spot<GateComplete>();
        GameObject car = DrivingCar();
        Enter(done, car);
        Parked(Root(car));
        Assert.False(done.GetComponent<MeshRenderer>().enabled);
        Host.Run(1.4f);
        Assert.Null(Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal(("Loading", 8), Loaded());
    }

    [Fact]
    public void TheLastPointOfLevelNineSortsTheControlsBackAndCompletesAtOnce()
    {
        Preferences.Instance.Level = 9;
        Manager();
        L9Final last = Add<L9Final>();
        last.Controls = Add<Canvas>().gameObject;
        Enter(last, Car());
        Assert.Equal(-1, last.Controls.GetComponent<Canvas>().sortingOrder);
        Assert.Equal(("Loading", 10), Loaded());
    }
}
