using System.Linq;
using System.Reflection;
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
        Level(1);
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

    protected static void Level(int level) => Preferences.Instance.Level = level;
    protected static bool Walks(GameObject person) => person.GetComponent<HumanController>().enabled;

    protected static T Add<T>(string tag = "Untagged") where T : Component, new() => Obj(tag).AddComponent<T>();

    // A character: Animator and walking (on or off), tagged as the scripts look for it.
    protected static GameObject Person(string tag = "Player", bool active = true, bool walks = true)
    {
        GameObject person = Obj(tag, null, active);
        HumanController walking = person.AddComponent<HumanController>();
        (walking.Person, walking.enabled) = (person.AddComponent<Animator>(), walks);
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

    protected static GameObject FollowCam(bool active = true)
    {
        FollowCamera2 cam = Prop(active).AddComponent<FollowCamera2>();
        cam.target = Obj().transform;
        return cam.gameObject;
    }

    protected static void Enter(Component trigger, GameObject other) => Deliver(trigger, other, "OnTriggerEnter");
    protected static void Exit(Component trigger, GameObject other) => Deliver(trigger, other, "OnTriggerExit");

    static void Deliver(Component trigger, GameObject other, string message) =>
        trigger.SendMessage(message, other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());

    // An object with the components that scripts reach for on linked objects; its Animator starts off.
    protected static GameObject Prop(bool active = true, string tag = "Untagged")
    {
        GameObject o = Obj(tag, null, active);
        o.AddComponent<Animator>().enabled = false;
        o.AddComponent<Canvas>();
        o.AddComponent<Camera>();
        o.AddComponent<MeshRenderer>();
        o.AddComponent<bl_MiniMap>();
        o.AddComponent<bl_MiniMapItem>();
        return o;
    }

    // The script on a prop, each of its GameObject and Transform fields linked to a prop of its own,
    // as a scene's inspector links them; the linked objects start hidden.
    protected static T Linked<T>() where T : Component, new()
    {
        T script = Prop().AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields().Where(field => !field.IsStatic))
        {
            if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform))
            {
                field.SetValue(script, field.FieldType == typeof(Transform) ? Prop(false).transform : Prop(false));
            }
        }
        return script;
    }

    protected static void Show(params GameObject[] objects) => objects.ToList().ForEach(o => o.SetActive(true));

    protected static bool CanvasOn(GameObject o) => o.GetComponent<Canvas>().enabled;
    protected static bool Animating(GameObject o) => o.GetComponent<Animator>().enabled;
    protected static bool Anim(GameObject o, string parameter) => o.GetComponent<Animator>().GetBool(parameter);

    // The GameManager of the scene, awake, at the given level.
    protected static void Manager(int level)
    {
        Level(level);
        Add<GameManager>();
        Host.Frame(0.01f);
    }

    // The scene loaded at the end of the next frame, and the level then.
    protected static (string, int) Loaded()
    {
        Host.Frame(0.01f);
        return (Application.loadedLevelName, Preferences.Instance.Level);
    }

    // The dialog boxes and their texts, tagged PopUpBoxDialog1..3 and PopUpBoxText1..3.
    protected static (GameObject[] boxes, Text[] texts) DialogBoxes()
    {
        GameObject[] boxes = Enumerable.Range(1, 3).Select(n => Prop(true, "PopUpBoxDialog" + n)).ToArray();
        return (boxes, Enumerable.Range(1, 3).Select(n => Add<Text>("PopUpBoxText" + n)).ToArray());
    }

    protected static GameObject MapTarget(GameObject map) => map.GetComponent<bl_MiniMap>().m_Target;
    protected static FollowCamera2 Cam(GameObject cam) => cam.GetComponent<FollowCamera2>();
    protected static GameObject Root(GameObject carCollider) => carCollider.transform.parent.parent.gameObject;
    protected static bool Drives(GameObject root) => root.GetComponent<RCC_CarControllerV3>().canControl;
    protected static bool Frozen(GameObject root) => root.GetComponent<Rigidbody>().constraints == RigidbodyConstraints.FreezeAll;
    protected static bool Marked(Component item) => item.GetComponent<bl_MiniMapItem>().markerShown;
    protected static bool Active(params GameObject[] objects) => objects.All(o => o.activeSelf);
    protected static bool Hidden(params GameObject[] objects) => !objects.Any(o => o.activeSelf);

    protected static void Placed(GameObject o, Vector3 position, float yaw = 0)
    {
        Near(position, o.transform.position);
        Assert.Equal(yaw, o.transform.eulerAngles.y, 3);
    }

    protected static void Framed(GameObject cam, Transform target, float height, float distance, float angle) =>
        Assert.Equal((target, height, distance, angle), (Cam(cam).target, Cam(cam).height, Cam(cam).distance, Cam(cam).Angle));

    // Nothing loads until the seconds have passed; then the scene and level are the expected ones.
    protected static void LoadsAfter(float seconds, string scene, int level)
    {
        Host.Run(seconds - 0.1f);
        Assert.Null(Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal((scene, level), (Application.loadedLevelName, Preferences.Instance.Level));
    }

    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, $"expected {expected}, got {actual}");
}
