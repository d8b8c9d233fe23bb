using UnityEngine;
using Xunit;

public class MotionTests : SceneTest
{
    [Fact]
    public void WalkingMovesForwardAndBackTurnsStandsStillAndSits()
    {
        GameObject walker = Person();
        HumanController controller = walker.GetComponent<HumanController>();
        controller.moveSpeed = 2;
        controller.turnSpeed = 90;
        Input.SetAxis("Vertical", 1);
        Host.Frame(0.5f);
        Near(new Vector3(0, 0, 1), walker.transform.position);
        Assert.True(Anim(walker, "Walk") && !Anim(walker, "Stand"));
        Input.SetAxis("Vertical", -1);
        Input.SetAxis("Horizontal", 1);
        Host.Frame(0.5f);
        Near(new Vector3(), walker.transform.position);
        Assert.Equal(45, walker.transform.eulerAngles.y, 3);
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", -1);
        Input.SetKey(KeyCode.P, true);
        Host.Frame(0.5f);
        Near(Vector3.forward, walker.transform.rotation * Vector3.forward);
        Assert.True(Anim(walker, "Stand") && !Anim(walker, "Walk") && Anim(walker, "Sit"));
    }

    [Fact]
    public void FollowCameraSitsBehindAndAboveItsTargetAndPullsInWhenTheViewIsBlocked()
    {
        FollowCamera2 cam = FollowCam();
        Vector3 back = Quaternion.Euler(20, 0, 0) * -Vector3.forward, head = new Vector3(0, 1, 0);
        Host.Frame(0.1f);
        Near(head + back * 5, cam.transform.position);
        GameObject wall = Obj();
        wall.layer = 8;
        wall.AddComponent<BoxCollider>();
        wall.transform.position = head + back * 3 + new Vector3(0, 0, -0.5f);
        Host.Frame(0.1f);
        Near(head + back * 5, cam.transform.position);
        cam.lineOfSightMask = 1 << 8;
        Host.Frame(0.1f);
        Near(head + back * 3, cam.transform.position);
        cam.target.rotation = Quaternion.Euler(0, 90, 0);
        Host.Frame(0.1f);
        Assert.InRange(cam.transform.eulerAngles.y, 1, 89);
        Host.Run(5);
        Assert.Equal(90, cam.transform.eulerAngles.y, 1);
        Assert.Equal(20, cam.transform.eulerAngles.x, 3);
    }

    [Fact]
    public void CameraSwitchStepsThroughTheViewsAndThenBackToFollowing()
    {
        FollowCamera2 cam = FollowCam(), lone = FollowCam();
        Transform view = Obj().transform;
        view.position = new Vector3(10, 5, 0);
        view.rotation = Quaternion.Euler(0, 90, 0);
        cam.cameraSwitchView = new[] { view };
        cam.CameraSwitch();
        lone.CameraSwitch();
        Host.Frame(0.1f);
        Near(view.position, cam.transform.position);
        Assert.InRange(cam.transform.eulerAngles.y, 1, 89);
        Near(new Vector3(0, 1, 0) + Quaternion.Euler(20, 0, 0) * -Vector3.forward * 5, lone.transform.position);
        cam.CameraSwitch();
        Host.Frame(0.1f);
        Assert.Equal(5, Vector3.Distance(new Vector3(0, 1, 0), cam.transform.position), 3);
    }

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

    [Fact]
    public void LookFacesItsPersonAndTheWheelSpinsAboutEachTickedAxis()
    {
        look looker = Add<look>();
        looker.LookatPerson = Obj().transform;
        looker.LookatPerson.position = new Vector3(5, 0, 5);
        WheelMover wheel = Add<WheelMover>();
        wheel.X = wheel.Z = true;
        wheel.direction = -1;
        Host.Frame(0.1f);
        Assert.Equal(45, looker.transform.eulerAngles.y, 3);
        Near(new Vector3(350, 0, 350), wheel.transform.eulerAngles);
    }

    [Fact]
    public void ZombieTurnsAndRunsToTheBoyfriendThenPunchesAndStopsOnceDead()
    {
        GameObject boyfriend = Obj("Boyfriend");
        boyfriend.transform.position = new Vector3(0, 5, 6);
        ZombieChaseScript zombie = Add<ZombieChaseScript>();
        GameObject body = zombie.gameObject;
        body.AddComponent<Animator>();
        body.transform.rotation = Quaternion.Euler(0, 90, 0);
        (zombie.DistanceToChase, zombie.DistanceToAttack, zombie.RotationSpeed, zombie.MovingSpeed) = (8, 2, 0.5f, 1);
        Host.Frame(0.1f);
        Near(new Vector3(0, 45, 0), body.transform.eulerAngles);
        Near(Quaternion.Euler(0, 45, 0) * Vector3.forward, body.transform.position);
        Assert.True(Anim(body, "Run") && !Anim(body, "Punch"));
        boyfriend.transform.position = body.transform.position + new Vector3(0, 0, 1);
        Host.Frame(0.1f);
        Assert.True(!Anim(body, "Run") && Anim(body, "Punch"));
        zombie.isDied = true;
        boyfriend.transform.position = new Vector3(0, 0, 6);
        Vector3 still = body.transform.position;
        Host.Frame(0.1f);
        Near(still, body.transform.position);
        zombie.isDied = false;
        boyfriend.transform.position = new Vector3(50, 0, 0);
        Host.Frame(0.1f);
        Near(still, body.transform.position);
    }
}
