using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene at level 1 and does the scene's part: it creates the objects,
// sets their fields as the inspector would, runs frames and delivers triggers and clicks.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        Preferences.Instance.Level = 1;
        RightGfBtn.AskForDance = false;
        CarDetection.count = OutofCarPlayer.count = 0;
    }

    protected static GameObject Obj(string tag = "Untagged", GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(tag) { tag = tag };
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    protected static T Add<T>(string tag = "Untagged", bool active = true) where T : Component, new() =>
        Obj(tag, null, active).AddComponent<T>();

    // A character: Animator and walking, tagged as the scripts look for it.
    protected static GameObject Person(string tag = "Player", bool active = true)
    {
        GameObject person = Obj(tag, null, active);
        person.AddComponent<Animator>();
        person.AddComponent<HumanController>().Person = person.GetComponent<Animator>();
        return person;
    }

    // A car: the root (Rigidbody, controller) with its "Player" collider two levels under it.
    protected static GameObject Car()
    {
        GameObject root = Obj("Car");
        root.AddComponent<Rigidbody>();
        root.AddComponent<RCC_CarControllerV3>();
        return Obj("Player", Obj("Body", root));
    }

    protected static FollowCamera2 FollowCam(bool active = true)
    {
        FollowCamera2 cam = Add<FollowCamera2>("FollowCam", active);
        cam.gameObject.AddComponent<Camera>();
        cam.cameraSwitchView = new Transform[0];
        cam.target = Obj().transform;
        return cam;
    }

    protected static void Enter(Component trigger, GameObject other) => Deliver(trigger, other, "OnTriggerEnter");
    protected static void Exit(Component trigger, GameObject other) => Deliver(trigger, other, "OnTriggerExit");

    static void Deliver(Component trigger, GameObject other, string message) =>
        trigger.SendMessage(message, other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());

    protected static bool Anim(GameObject o, string parameter) => o.GetComponent<Animator>().GetBool(parameter);

    // The GameManager of the scene, awake.
    protected static void Manager()
    {
        Add<GameManager>();
        Host.Frame(0.01f);
    }

    // The scene loaded at the end of the next frame, and the level then.
    protected static (string, int) Loaded()
    {
        Host.Frame(0.01f);
        return (Application.loadedLevelName, Preferences.Instance.Level);
    }

    // The three dialog boxes (Animators) and their texts, tagged PopUpBoxDialog1..3 and PopUpBoxText1..3.
    protected static (GameObject[] boxes, Text[] texts) DialogBoxes()
    {
        GameObject[] boxes = Enumerable.Range(1, 3).Select(n => Obj("PopUpBoxDialog" + n)).ToArray();
        boxes.ToList().ForEach(box => box.AddComponent<Animator>().enabled = false);
        return (boxes, Enumerable.Range(1, 3).Select(n => Add<Text>("PopUpBoxText" + n)).ToArray());
    }

    protected static GameObject Map() => Add<bl_MiniMap>().gameObject;
    protected static GameObject MapTarget(GameObject map) => map.GetComponent<bl_MiniMap>().m_Target;
    protected static FollowCamera2 Cam(GameObject cam) => cam.GetComponent<FollowCamera2>();
    protected static GameObject Root(GameObject carCollider) => carCollider.transform.parent.parent.gameObject;
    protected static bool Drives(GameObject root) => root.GetComponent<RCC_CarControllerV3>().canControl;
    protected static bool Frozen(GameObject root) => root.GetComponent<Rigidbody>().constraints == RigidbodyConstraints.FreezeAll;
    protected static bool Active(params GameObject[] objects) => objects.All(o => o.activeSelf);
    protected static bool Hidden(params GameObject[] objects) => !objects.Any(o => o.activeSelf);

    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, $"expected {expected}, got {actual}");
}
