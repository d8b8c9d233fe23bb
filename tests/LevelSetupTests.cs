/*
 * Checks the start-of-level setup. LevelHandler picks which character, car or helicopter the
 * player controls and points the camera and minimap at it. The per-level handlers pose characters
 * and cars, and the openings of levels 11 and 12 and the fade hand-over to the boyfriend run on
 * timers. Each test sets fields and runs a first frame so start-up code has run, then asserts
 * positions, animator flags and targets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSetupTests : SceneTest
{
    /// <summary>
    /// Shared LevelHandler setup with the follow camera starting off. Height 1.5, Distance 3 and
    /// angle 10 are the numbers Framed checks, and PlayerRotation (0, 90, 0) is the 90 degree
    /// heading Placed checks.
    /// </summary>
    static LevelHandler Handler()
    {
        LevelHandler handler = Linked<LevelHandler>();
        handler.FollowCam = FollowCam(false);
        (handler.EnableFollowCamera, handler.Height, handler.Distance, handler.angle) = (true, 1.5f, 3, 10);
        (handler.PlayerPosition, handler.PlayerRotation) = (new Vector3(1, 2, 3), new Vector3(0, 90, 0));
        return handler;
    }

    [Fact]
    public void LevelHandlerPutsAControlledBoyfriendInPlaceWithTheCamerasAndMinimapOnHim()
    {
        LevelHandler handler = Handler();
        (handler.EnableBoyFriend, handler.ControlBoyFriend, handler.EnableRCC_Camera) = (true, true, true);
        Host.Frame(0.1f);
        Assert.True(Active(handler.FollowCam, handler.RCC_Camera, handler.BoyFriend));
        Framed(handler.FollowCam, handler.TransformBoyFriend, 1.5f, 3, 10);
        Assert.Same(handler.BoyFriend, MapTarget(handler.Map));
        Placed(handler.BoyFriend, handler.PlayerPosition, 90);
        // setCamerasFalse turns both cameras off again after start-up turned them on.
        handler.setCamerasFalse();
        Assert.True(Hidden(handler.FollowCam, handler.RCC_Camera));
    }

    /// <summary>
    /// Each of the three handlers has one option set. Given two girlfriends and two cars, index 1
    /// is the one activated, placed and targeted, while index 0 stays hidden. The chosen car's root
    /// is what is placed and driven, and the car is also stored in the static CarObject and
    /// Cartransform.
    /// </summary>
    [Fact]
    public void LevelHandlerPutsAControlledGirlfriendOrCarInPlaceAndGivesAControlledHelicopterTheCamera()
    {
        LevelHandler forGirl = Handler(), forCar = Handler(), forCopter = Handler();
        forGirl.GirlFriend = new[] { Prop(false), Prop(false) };
        forGirl.TransformGirlFriend = forGirl.GirlFriend.Select(girl => girl.transform).ToArray();
        forCar.Car = new[] { Car(), Car() };
        forCar.TransformCar = forCar.Car.Select(car => car.transform).ToArray();
        (forGirl.EnableGirlFriend, forGirl.ControlGirlFriend, forCar.EnableCar, forCar.CanControlCar) = (true, true, true, true);
        (forCopter.EnableHeliCopter, forCopter.ControlHeliCopter) = (true, true);
        Host.Frame(0.1f);
        GameObject girl = forGirl.GirlFriend[1], car = forCar.Car[1];
        Assert.True(Active(girl, forCopter.Helicopter) && !forGirl.GirlFriend[0].activeSelf);
        Assert.Equal((girl, car), (MapTarget(forGirl.Map), MapTarget(forCar.Map)));
        Framed(forGirl.FollowCam, girl.transform, 1.5f, 3, 10);
        Framed(forCar.FollowCam, car.transform, 1.5f, 3, 10);
        Assert.Same(forCopter.TransformHelicopter, Cam(forCopter.FollowCam).target);
        Placed(girl, forGirl.PlayerPosition, 90);
        Placed(Root(car), forCar.PlayerPosition, 90);
        Assert.True(Drives(Root(car)));
        Assert.Equal((car, car.transform), (LevelHandler.CarObject, LevelHandler.Cartransform));
    }

    /// <summary>
    /// L4 reads the static LevelHandler.CarObject, so it must be set before InitializePostions
    /// runs. The other handlers act in the first frame. L6 turns the player to 45 degrees at the
    /// origin and L8 places two cars. L11 seats the girlfriend and pulls the camera out to 6.73.
    /// L13 lets the boyfriend walk and puts the camera and minimap on him, while the girlfriend
    /// stands still at gfPosition.
    /// </summary>
    [Fact]
    public void LevelStartPosesPlaceTheCarsAndCharacters()
    {
        L4 level4 = Add<L4>();
        (LevelHandler.CarObject, level4.Position, level4.Rotation) = (Car(), new Vector3(1, 2, 3), new Vector3(0, 30, 0));
        level4.InitializePostions();
        Placed(Root(LevelHandler.CarObject), level4.Position, 30);
        L6 level6 = Linked<L6>();
        level6.Rotation = new Vector3(0, 45, 0);
        L8 level8 = Linked<L8>();
        (level8.LamboPos, level8.Car39Pos, level8.Car39Rot) = (new Vector3(1, 0, 0), new Vector3(3, 0, 0), new Vector3(0, 60, 0));
        L11Handler level11 = Linked<L11Handler>();
        (level11.GirlFriend, level11.followCam, level11.carPosition) = (Person(), FollowCam(), new Vector3(4, 0, 0));
        L13Handler level13 = Linked<L13Handler>();
        (level13.Boyfriend, level13.GirlFriend, level13.FollowCam, level13.gfPosition) = (Person("Boyfriend", walks: false), Person(), FollowCam(false), new Vector3(5, 0, 5));
        Host.Frame(0.1f);
        Placed(level6.Player, new Vector3(), 45);
        Placed(level8.Lambo, level8.LamboPos);
        Placed(level8.Car39, level8.Car39Pos, 60);
        Placed(level11.Car, level11.carPosition);
        Assert.True(Cam(level11.followCam).distance == 6.73f && !Walks(level11.GirlFriend) && Anim(level11.GirlFriend, "Sit"));
        Assert.True(level13.Buttons.activeSelf && Walks(level13.Boyfriend) && !Walks(level13.GirlFriend) && Anim(level13.GirlFriend, "Stand"));
        Placed(level13.GirlFriend, level13.gfPosition);
        Assert.True(level13.FollowCam.activeSelf && !CanvasOn(level13.MapCanvas));
        Assert.Equal((level13.Boyfriend.transform, level13.Boyfriend), (Cam(level13.FollowCam).target, MapTarget(level13.Map)));
    }

    /// <summary>
    /// At start the controls, mission panel and first sound go off while the second sound plays.
    /// The hand-over falls after 23.9 and by 24.2 seconds in total. The cutscene object and dummy
    /// then hide, and the real boyfriend walks with the camera and minimap on him.
    /// </summary>
    [Fact]
    public void LevelElevenOpeningHandsControlToTheBoyfriendAfterTwentyFourSeconds()
    {
        Level11CutSceneShift shift = Linked<Level11CutSceneShift>();
        (shift.Boyfriend, shift.FollowCam) = (Person("Boyfriend", walks: false), FollowCam(false));
        Show(shift.BoyfriendDummy, shift.Controls, shift.pnMission, shift.Sound1);
        Host.Frame(0.1f);
        Assert.True(Hidden(shift.Controls, shift.pnMission, shift.Sound1) && shift.Sound2.activeSelf && !CanvasOn(shift.Map));
        Host.Run(23.8f);
        Assert.False(shift.Controls.activeSelf);
        Host.Run(0.3f);
        Assert.True(Active(shift.Controls, shift.FollowCam) && Hidden(shift.gameObject, shift.BoyfriendDummy));
        Assert.True(CanvasOn(shift.Map) && Walks(shift.Boyfriend));
        Assert.Equal((shift.Boyfriend.transform, shift.Boyfriend), (Cam(shift.FollowCam).target, MapTarget(shift.Maps)));
    }

    /// <summary>
    /// Both sit on the bench at start with the cutscene camera in charge. After
    /// AnimationDelaySeconds (2) the boyfriend moves from PositionBf to PositionBf1, stands and can
    /// walk. The camera, at distance 6.73, and the minimap then follow him.
    /// </summary>
    [Fact]
    public void LevelTwelveOpeningSeatsBothOnTheBenchThenStandsTheBoyfriendUp()
    {
        L12Handler level = Linked<L12Handler>();
        (level.Boyfriend, level.Girlfriend, level.FollowCam) = (Person("Boyfriend", false), Person(active: false), FollowCam(false));
        Show(level.carControl, level.cutScene);
        (level.PositionBf, level.PositionBf1, level.AnimationDelaySeconds) = (new Vector3(1, 0, 0), new Vector3(5, 0, 5), 2);
        Host.Frame(0.1f);
        foreach (GameObject person in new[] { level.Boyfriend, level.Girlfriend })
        {
            Assert.True(person.activeSelf && Anim(person, "BenchSitting") && !Walks(person));
        }
        Placed(level.Boyfriend, level.PositionBf);
        Assert.True(level.CutSceneCam.activeSelf && !level.carControl.activeSelf && !CanvasOn(level.mapsCanvas));
        Host.Run(2);
        Placed(level.Boyfriend, level.PositionBf1);
        Assert.True(Anim(level.Boyfriend, "Stand") && !Anim(level.Boyfriend, "BenchSitting") && Walks(level.Boyfriend));
        Assert.True(CanvasOn(level.mapsCanvas) && Active(level.FollowCam, level.carControl) && Hidden(level.CutSceneCam, level.cutScene));
        Assert.Equal((level.Boyfriend, level.Boyfriend.transform, 6.73f), (MapTarget(level.Maps), Cam(level.FollowCam).target, Cam(level.FollowCam).distance));
    }

    /// <summary>
    /// The girlfriend keeps walking under the fade for the first second. By 1.2 seconds she is
    /// stopped at Position, the fade is gone and the boyfriend has control. A Rotation y of
    /// 3.1415927 is expected to come out as a 180 degree heading.
    /// </summary>
    [Fact]
    public void ControlPassesToTheBoyfriendBehindTheFade()
    {
        ShiftToBfControls shift = Linked<ShiftToBfControls>();
        (shift.GirlFriend, shift.BoyFriend, shift.FollowCam) = (Person(), Person("Boyfriend", walks: false), FollowCam());
        (shift.Position, shift.Rotation) = (new Vector3(3, 0, 3), new Vector3(0, 3.1415927f, 0));
        Enter(shift, shift.GirlFriend);
        Assert.True(shift.FadeImage.activeSelf && Animating(shift.FadeImage));
        Host.Run(1);
        Assert.True(Walks(shift.GirlFriend));
        Host.Run(0.2f);
        Assert.False(Walks(shift.GirlFriend) || Animating(shift.GirlFriend) || shift.FadeImage.activeSelf);
        Placed(shift.GirlFriend, shift.Position, 180);
        Assert.True(Walks(shift.BoyFriend));
        Assert.Equal((shift.BF, shift.BoyFriend), (Cam(shift.FollowCam).target, MapTarget(shift.Map)));
    }
}
