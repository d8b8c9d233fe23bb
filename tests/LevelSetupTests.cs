using UnityEngine;
using Xunit;

public class LevelSetupTests : SceneTest
{
    static LevelHandler Handler()
    {
        LevelHandler handler = Add<LevelHandler>();
        handler.FollowCam = FollowCam(false).gameObject;
        handler.RCC_Camera = Obj(active: false);
        handler.Map = Add<bl_MiniMap>().gameObject;
        (handler.EnableFollowCamera, handler.Height, handler.Distance, handler.angle) = (true, 1.5f, 3, 10);
        handler.PlayerPosition = new Vector3(1, 2, 3);
        return handler;
    }

    [Fact]
    public void LevelHandlerPutsAControlledBoyfriendInPlaceWithCamerasAndMinimapOnHim()
    {
        LevelHandler handler = Handler();
        handler.EnableRCC_Camera = true;
        handler.BoyFriend = Person("Boyfriend", false);
        handler.TransformBoyFriend = Obj("Head", handler.BoyFriend).transform;
        (handler.EnableBoyFriend, handler.ControlBoyFriend) = (true, true);
        handler.PlayerRotation = new Vector3(0, 1.5707964f, 0);
        Host.Frame(0.1f);
        FollowCamera2 cam = handler.FollowCam.GetComponent<FollowCamera2>();
        Assert.True(handler.FollowCam.activeSelf && handler.RCC_Camera.activeSelf && handler.BoyFriend.activeSelf);
        Assert.Equal((3f, 1.5f, 10f), (cam.distance, cam.height, cam.Angle));
        Assert.Same(handler.TransformBoyFriend, cam.target);
        Assert.Same(handler.BoyFriend, handler.Map.GetComponent<bl_MiniMap>().m_Target);
        Near(handler.PlayerPosition, handler.BoyFriend.transform.position);
        Assert.Equal(90, handler.BoyFriend.transform.eulerAngles.y, 3);
        handler.setCamerasFalse();
        Assert.False(handler.FollowCam.activeSelf || handler.RCC_Camera.activeSelf);
    }

    [Fact]
    public void LevelHandlerPutsAControlledGirlfriendCarAndHelicopterInPlace()
    {
        LevelHandler forGirl = Handler(), forCar = Handler();
        forGirl.GirlFriend = new[] { Person(active: false), Person(active: false) };
        forGirl.TransformGirlFriend = new[] { null, forGirl.GirlFriend[1].transform };
        (forGirl.EnableGirlFriend, forGirl.ControlGirlFriend) = (true, true);
        forGirl.PlayerRotation = forCar.PlayerRotation = new Vector3(0, 90, 0);
        forCar.Car = new[] { Car(), Car() };
        forCar.TransformCar = new[] { null, forCar.Car[1].transform };
        (forCar.EnableCar, forCar.CanControlCar, forCar.EnableHeliCopter) = (true, true, true);
        forCar.Helicopter = Obj(active: false);
        Host.Frame(0.1f);
        GameObject girl = forGirl.GirlFriend[1], car = forCar.Car[1], root = car.transform.parent.parent.gameObject;
        Assert.True(girl.activeSelf && forCar.Helicopter.activeSelf && !forGirl.GirlFriend[0].activeSelf);
        Assert.Same(girl, forGirl.Map.GetComponent<bl_MiniMap>().m_Target);
        Assert.Same(girl.transform, forGirl.FollowCam.GetComponent<FollowCamera2>().target);
        Near(forGirl.PlayerPosition, girl.transform.position);
        Assert.Equal(90, girl.transform.eulerAngles.y, 3);
        Near(forCar.PlayerPosition, root.transform.position);
        Assert.Equal(90, root.transform.eulerAngles.y, 3);
        Assert.True(root.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Same(car, forCar.Map.GetComponent<bl_MiniMap>().m_Target);
        Assert.Same(car.transform, forCar.FollowCam.GetComponent<FollowCamera2>().target);
        Assert.Same(car, LevelHandler.CarObject);
        Assert.Same(car.transform, LevelHandler.Cartransform);
    }

    [Fact]
    public void LevelStartPosesPlaceTheCarsAndCharacters()
    {
        LevelHandler.CarObject = Obj();
        L4 level4 = Add<L4>();
        (level4.Position, level4.Rotation) = (new Vector3(1, 2, 3), new Vector3(0, 30, 0));
        level4.InitializePostions();
        Near(level4.Position, LevelHandler.CarObject.transform.position);
        L6 level6 = Add<L6>();
        (level6.Player, level6.Rotation) = (Obj(), new Vector3(0, 45, 0));
        L8 level8 = Add<L8>();
        (level8.Lambo, level8.Chev, level8.Car39) = (Obj(), Obj(), Obj());
        (level8.LamboPos, level8.CarChevPos, level8.Car39Pos, level8.Car39Rot) = (new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(3, 0, 0), new Vector3(0, 60, 0));
        L11Handler level11 = Add<L11Handler>();
        (level11.Car, level11.GirlFriend, level11.followCam) = (Obj(), Person(), FollowCam().gameObject);
        (level11.carPosition, level11.carRotation) = (new Vector3(4, 0, 0), new Vector3(0, 20, 0));
        L13Handler level13 = Add<L13Handler>();
        (level13.Boyfriend, level13.GirlFriend, level13.FollowCam) = (Person("Boyfriend"), Person(), FollowCam(false).gameObject);
        level13.Boyfriend.GetComponent<HumanController>().enabled = false;
        (level13.Map, level13.Buttons, level13.MapCanvas) = (Add<bl_MiniMap>().gameObject, Obj(active: false), Add<Canvas>().gameObject);
        level13.gfPosition = new Vector3(5, 0, 5);
        Host.Frame(0.1f);
        Assert.Equal(30, LevelHandler.CarObject.transform.eulerAngles.y, 3);
        Assert.Equal(45, level6.Player.transform.eulerAngles.y, 3);
        Near(level8.LamboPos, level8.Lambo.transform.position);
        Near(level8.CarChevPos, level8.Chev.transform.position);
        Near(level8.Car39Pos, level8.Car39.transform.position);
        Assert.Equal(60, level8.Car39.transform.eulerAngles.y, 3);
        Near(level11.carPosition, level11.Car.transform.position);
        Assert.Equal(20, level11.Car.transform.eulerAngles.y, 3);
        Assert.Equal(6.73f, level11.followCam.GetComponent<FollowCamera2>().distance);
        Assert.True(!level11.GirlFriend.GetComponent<HumanController>().enabled && Anim(level11.GirlFriend, "Sit"));
        Assert.True(level13.Buttons.activeSelf && level13.Boyfriend.GetComponent<HumanController>().enabled);
        Assert.True(!level13.GirlFriend.GetComponent<HumanController>().enabled && Anim(level13.GirlFriend, "Stand"));
        Near(level13.gfPosition, level13.GirlFriend.transform.position);
        Assert.True(level13.FollowCam.activeSelf && !level13.MapCanvas.GetComponent<Canvas>().enabled);
        Assert.Same(level13.Boyfriend.transform, level13.FollowCam.GetComponent<FollowCamera2>().target);
        Assert.Same(level13.Boyfriend, level13.Map.GetComponent<bl_MiniMap>().m_Target);
    }

    [Fact]
    public void LevelElevenOpeningHandsControlToTheBoyfriendAfterTwentyFourSeconds()
    {
        Level11CutSceneShift shift = Add<Level11CutSceneShift>();
        (shift.BoyfriendDummy, shift.Boyfriend, shift.FollowCam) = (Obj(), Person("Boyfriend"), FollowCam(false).gameObject);
        shift.Boyfriend.GetComponent<HumanController>().enabled = false;
        (shift.Maps, shift.Map, shift.Controls, shift.pnMission) = (Add<bl_MiniMap>().gameObject, Add<Canvas>().gameObject, Obj(), Obj());
        (shift.Sound1, shift.Sound2) = (Obj(), Obj(active: false));
        Host.Frame(0.1f);
        Assert.False(shift.Map.GetComponent<Canvas>().enabled || shift.Controls.activeSelf || shift.pnMission.activeSelf);
        Assert.True(!shift.Sound1.activeSelf && shift.Sound2.activeSelf);
        Host.Run(23.8f);
        Assert.False(shift.Controls.activeSelf);
        Host.Run(0.3f);
        Assert.True(shift.Controls.activeSelf && !shift.gameObject.activeSelf && !shift.BoyfriendDummy.activeSelf);
        Assert.True(shift.FollowCam.activeSelf && shift.Map.GetComponent<Canvas>().enabled);
        Assert.Same(shift.Boyfriend.transform, shift.FollowCam.GetComponent<FollowCamera2>().target);
        Assert.Same(shift.Boyfriend, shift.Maps.GetComponent<bl_MiniMap>().m_Target);
        Assert.True(shift.Boyfriend.GetComponent<HumanController>().enabled);
    }

    [Fact]
    public void LevelTwelveOpeningSeatsBothOnTheBenchThenStandsTheBoyfriendUp()
    {
        L12Handler level = Add<L12Handler>();
        (level.Boyfriend, level.Girlfriend, level.CutSceneCam) = (Person("Boyfriend", false), Person(active: false), Obj(active: false));
        (level.carControl, level.cutScene, level.FollowCam) = (Obj(), Obj(), FollowCam(false).gameObject);
        (level.Maps, level.mapsCanvas) = (Add<bl_MiniMap>().gameObject, Add<Canvas>().gameObject);
        (level.PositionBf, level.PositionGf, level.RotationGf) = (new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(0, 90, 0));
        (level.PositionBf1, level.AnimationDelaySeconds) = (new Vector3(5, 0, 5), 2);
        Host.Frame(0.1f);
        foreach (GameObject person in new[] { level.Boyfriend, level.Girlfriend })
        {
            Assert.True(person.activeSelf && Anim(person, "BenchSitting") && !person.GetComponent<HumanController>().enabled);
        }
        Near(level.PositionBf, level.Boyfriend.transform.position);
        Near(level.PositionGf, level.Girlfriend.transform.position);
        Assert.Equal(90, level.Girlfriend.transform.eulerAngles.y, 3);
        Assert.True(level.CutSceneCam.activeSelf && !level.carControl.activeSelf && !level.mapsCanvas.GetComponent<Canvas>().enabled);
        Host.Run(2);
        Near(level.PositionBf1, level.Boyfriend.transform.position);
        Assert.True(Anim(level.Boyfriend, "Stand") && !Anim(level.Boyfriend, "BenchSitting") && level.Boyfriend.GetComponent<HumanController>().enabled);
        Assert.True(level.mapsCanvas.GetComponent<Canvas>().enabled && level.FollowCam.activeSelf && level.carControl.activeSelf);
        Assert.False(level.CutSceneCam.activeSelf || level.cutScene.activeSelf);
        Assert.Same(level.Boyfriend, level.Maps.GetComponent<bl_MiniMap>().m_Target);
        FollowCamera2 cam = level.FollowCam.GetComponent<FollowCamera2>();
        Assert.Same(level.Boyfriend.transform, cam.target);
        Assert.Equal(6.73f, cam.distance);
    }

    [Fact]
    public void ControlPassesToTheBoyfriendBehindTheFade()
    {
        ShiftToBfControls shift = Add<ShiftToBfControls>();
        (shift.GirlFriend, shift.BoyFriend, shift.FollowCam) = (Person(), Person("Boyfriend"), FollowCam().gameObject);
        shift.BoyFriend.GetComponent<HumanController>().enabled = false;
        (shift.Map, shift.FadeImage, shift.BF) = (Add<bl_MiniMap>().gameObject, Add<Animator>(active: false).gameObject, shift.BoyFriend.transform);
        shift.FadeImage.GetComponent<Animator>().enabled = false;
        (shift.Position, shift.Rotation) = (new Vector3(3, 0, 3), new Vector3(0, 3.1415927f, 0));
        Enter(shift, shift.GirlFriend);
        Assert.True(shift.FadeImage.activeSelf && shift.FadeImage.GetComponent<Animator>().enabled);
        Host.Run(1);
        Assert.True(shift.GirlFriend.GetComponent<HumanController>().enabled);
        Host.Run(0.2f);
        Assert.False(shift.GirlFriend.GetComponent<HumanController>().enabled || shift.GirlFriend.GetComponent<Animator>().enabled);
        Near(shift.Position, shift.GirlFriend.transform.position);
        Assert.Equal(180, shift.GirlFriend.transform.eulerAngles.y, 3);
        Assert.True(shift.BoyFriend.GetComponent<HumanController>().enabled);
        Assert.Same(shift.BF, shift.FollowCam.GetComponent<FollowCamera2>().target);
        Assert.Same(shift.BoyFriend, shift.Map.GetComponent<bl_MiniMap>().m_Target);
        Assert.False(shift.FadeImage.activeSelf || shift.FadeImage.GetComponent<Animator>().enabled);
    }
}
