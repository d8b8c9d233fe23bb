/*
 * Checks per-frame movement scripts driven by set input and simulated time. These cover walking
 * and turning, the follow camera's orbit and line-of-sight pull-in, combat moves, facing a target,
 * spinning wheels and the zombie chase. Each test sets values, advances Host frames and compares
 * positions, angles and animator flags.
 */
using UnityEngine;
using Xunit;

public class MotionTests : SceneTest
{
    /// <summary>
    /// With moveSpeed 2, half a second forward moves 1 unit. With turnSpeed 90, half a second
    /// backward while turning right returns to the origin facing 45 degrees. Half a second turning
    /// left comes back to facing forward, and holding P sits.
    /// </summary>
    [Fact]
    public void WalkingMovesForwardAndBackTurnsStandsStillAndSits()
    {
        GameObject walker = Person();
        HumanController controller = walker.GetComponent<HumanController>();
        (controller.moveSpeed, controller.turnSpeed) = (2, 90);
        Input.SetAxis("Vertical", 1);
        Host.Frame(0.5f);
        Near(new Vector3(0, 0, 1), walker.transform.position);
        Assert.True(Anim(walker, "Walk") && !Anim(walker, "Stand"));
        Input.SetAxis("Vertical", -1);
        Input.SetAxis("Horizontal", 1);
        Host.Frame(0.5f);
        Placed(walker, new Vector3(), 45);
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", -1);
        Input.SetKey(KeyCode.P, true);
        Host.Frame(0.5f);
        Near(Vector3.forward, walker.transform.rotation * Vector3.forward);
        Assert.True(Anim(walker, "Stand") && !Anim(walker, "Walk") && Anim(walker, "Sit"));
    }

    /// <summary>
    /// The camera rests 5 units from a point 1 unit above the target, along a direction pitched 20
    /// degrees up. A wall 3 units out pulls it in to 3 only once the wall's layer 8 is in
    /// lineOfSightMask; with 1 &lt;&lt; 9 the wall is ignored. After the target turns 90 degrees
    /// the camera swings partway in one frame and reaches yaw 90 within 5 seconds. CameraSwitch
    /// goes to the first switch view, and a second call returns to the 5 unit orbit.
    /// </summary>
    [Fact]
    public void FollowCameraSitsBehindAndAboveItsTargetPullsInWhenBlockedAndSwitchesViews()
    {
        FollowCamera2 cam = Cam(FollowCam());
        Vector3 back = Quaternion.Euler(20, 0, 0) * -Vector3.forward, head = new Vector3(0, 1, 0);
        Host.Frame(0.1f);
        Near(head + back * 5, cam.transform.position);
        GameObject wall = Add<BoxCollider>().gameObject;
        (wall.layer, wall.transform.position, cam.lineOfSightMask) = (8, head + back * 3 + new Vector3(0, 0, -0.5f), 1 << 9);
        Host.Frame(0.1f);
        Near(head + back * 5, cam.transform.position);
        cam.lineOfSightMask = 1 << 8;
        Host.Frame(0.1f);
        Near(head + back * 3, cam.transform.position);
        cam.target.rotation = Quaternion.Euler(0, 90, 0);
        Host.Frame(0.1f);
        Assert.InRange(cam.transform.eulerAngles.y, 1, 89);
        Host.Run(5);
        Near(new Vector3(20, 90, 0), cam.transform.eulerAngles);
        cam.cameraSwitchView = new[] { wall.transform };
        cam.CameraSwitch();
        Host.Frame(0.1f);
        Near(wall.transform.position, cam.transform.position);
        cam.CameraSwitch();
        Host.Frame(0.1f);
        Assert.Equal(5, Vector3.Distance(head, cam.transform.position), 3);
    }

    /// <summary>
    /// Running sets moveSpeed to 5 and walking sets it back to 2. A punch keeps walking enabled but
    /// a kick disables it, and both end within 0.6 seconds. Crouching disables walking until
    /// crouchUp.
    /// </summary>
    [Fact]
    public void FightingMovesRunPunchKickAndCrouch()
    {
        GameObject player = Person();
        HumanController walking = player.GetComponent<HumanController>();
        CombatController combat = Add<CombatController>();
        combat.Player = player;
        combat.enableRun();
        Assert.True(walking.moveSpeed == 5 && Anim(player, "Run"));
        combat.disableRun();
        Assert.True(walking.moveSpeed == 2 && !Anim(player, "Run") && Anim(player, "Walk"));
        combat.Punch();
        Assert.True(Anim(player, "Punch") && CombatController.ispunched && walking.enabled);
        combat.Kick();
        Assert.True(Anim(player, "Kick") && !walking.enabled);
        Host.Run(0.6f);
        Assert.True(!Anim(player, "Punch") && !Anim(player, "Kick") && walking.enabled);
        combat.crouchDown();
        Host.Run(1);
        Assert.True(Anim(player, "isCrouch") && !walking.enabled);
        combat.crouchUp();
        Assert.True(!Anim(player, "isCrouch") && walking.enabled);
    }

    /// <summary>
    /// From the origin, a person at (5, 0, 5) lies 45 degrees to the right. With direction -1, both
    /// ticked axes turn by -10 degrees in the first frame, which reads back as 350. The unticked Y
    /// axis stays at 0.
    /// </summary>
    [Fact]
    public void LookFacesItsPersonAndTheWheelSpinsAboutEachTickedAxis()
    {
        look looker = Linked<look>();
        looker.LookatPerson.position = new Vector3(5, 0, 5);
        WheelMover wheel = Add<WheelMover>();
        (wheel.X, wheel.Z, wheel.direction) = (true, true, -1);
        Host.Frame(0.1f);
        Assert.Equal(45, looker.transform.eulerAngles.y, 3);
        Near(new Vector3(350, 0, 350), wheel.transform.eulerAngles);
    }

    /// <summary>
    /// Facing 90 degrees with the boyfriend inside DistanceToChase 8, one frame turns the zombie to
    /// 45 degrees and runs it one unit along that heading. Within DistanceToAttack 2 it punches
    /// instead of running. Once isDied is set it stays put even when the boyfriend is far off.
    /// </summary>
    [Fact]
    public void ZombieTurnsAndRunsToTheBoyfriendThenPunchesAndStopsOnceDead()
    {
        GameObject boyfriend = Obj("Boyfriend");
        boyfriend.transform.position = new Vector3(0, 5, 6);
        ZombieChaseScript zombie = Prop().AddComponent<ZombieChaseScript>();
        GameObject body = zombie.gameObject;
        body.transform.rotation = Quaternion.Euler(0, 90, 0);
        (zombie.DistanceToChase, zombie.DistanceToAttack, zombie.RotationSpeed, zombie.MovingSpeed) = (8, 2, 0.5f, 1);
        Host.Frame(0.1f);
        Placed(body, Quaternion.Euler(0, 45, 0) * Vector3.forward, 45);
        Assert.True(Anim(body, "Run") && !Anim(body, "Punch"));
        boyfriend.transform.position = body.transform.position + new Vector3(0, 0, 1);
        Host.Frame(0.1f);
        Assert.True(!Anim(body, "Run") && Anim(body, "Punch"));
        (zombie.isDied, boyfriend.transform.position) = (true, new Vector3(0, 0, 6));
        Vector3 still = body.transform.position;
        Host.Frame(0.1f);
        Near(still, body.transform.position);
    }
}
