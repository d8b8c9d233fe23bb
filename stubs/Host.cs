// A plain stand-in for Unity's API (the engine loop, time, input, scenes and raycasts), not the
// engine: the host's part (Host, Input.SetAxis/SetKey, Scenes) lets code do what a scene and a
// player would do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroys = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static string levelToLoad;
        internal static int frameCount;
        internal static double time;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public double until;
            public int afterFrame;
            public bool dead;

            public bool Ready => time >= until && frameCount > afterFrame;

            // Runs the coroutine up to its next yield; a WaitForSeconds holds it on the scaled clock.
            public void Step()
            {
                try
                {
                    if (!routine.MoveNext())
                    {
                        dead = true;
                        return;
                    }
                }
                catch (Exception e)
                {
                    dead = true;
                    Console.WriteLine(e);
                    return;
                }
                until = routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
                afterFrame = frameCount;
            }
        }

        // An empty scene: no objects, no coroutines, no input, the clock at 0 and timeScale 1.
        public static void Reset()
        {
            objects.Clear();
            destroys.Clear();
            coroutines.Clear();
            Scenes.Contents.Clear();
            Input.axes.Clear();
            Input.keys.Clear();
            levelToLoad = null;
            Application.loadedLevelName = null;
            time = 0;
            Time.timeScale = 1;
        }

        // One frame: Awake, Start, Update, the coroutines, LateUpdate, then destroys and a scene load.
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            // Each pass checks again before each call, since an earlier script may have switched
            // this one off.
            foreach (MonoBehaviour b in Behaviours(b => !b.awoken).Where(b => Live(b, false)))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in Behaviours(b => !b.started).Where(b => Live(b, true)))
            {
                b.started = true;
                if (Call(b, "Start") is IEnumerator routine)
                {
                    b.StartCoroutine(routine);
                }
            }
            Run("Update");
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.dead && coroutine.Ready)
                {
                    coroutine.Step();
                }
            }
            coroutines.RemoveAll(c => c.dead);
            Run("LateUpdate");
            foreach (Object obj in destroys.ToList())
            {
                if (obj is GameObject gameObject)
                {
                    gameObject.Remove();
                }
                else if (obj is Component component)
                {
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
            destroys.Clear();
            if (levelToLoad != null)
            {
                string level = levelToLoad;
                levelToLoad = null;
                objects.Where(o => o.transform.parent == null && !o.kept).ToList().ForEach(o => o.Remove());
                Application.loadedLevelName = level;
                if (Scenes.Contents.TryGetValue(level, out Action contents))
                {
                    contents();
                }
            }
            // The coroutines of whatever was destroyed, objects or single behaviours, stop here.
            StopInactiveCoroutines();
        }

        // Runs frames of the given length until the seconds have passed on the unscaled clock.
        public static void Run(float seconds, float frame = 1 / 30f)
        {
            for (float passed = 0; passed < seconds - frame / 2; passed += frame)
            {
                Frame(frame);
            }
        }

        static void Run(string message)
        {
            foreach (MonoBehaviour b in Behaviours(b => b.started).Where(b => Live(b, true)))
            {
                Call(b, message);
            }
        }

        static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> which) =>
            objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(which).ToList();

        static bool Live(MonoBehaviour b, bool enabledOnly) => !b.destroyed && b.gameObject.activeInHierarchy && (b.enabled || !enabledOnly);

        static object Call(MonoBehaviour b, string message)
        {
            MethodInfo method = Find(b.GetType(), message);
            return method != null ? Call(b, method, null) : null;
        }

        internal static MethodInfo Find(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = methods[(type, name)] = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            return method;
        }

        // An exception in a script is written to the console and the frame goes on, as Unity logs it.
        internal static object Call(MonoBehaviour b, MethodInfo method, object[] arguments)
        {
            try
            {
                return method.Invoke(b, arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return null;
            }
        }

        internal static void StopInactiveCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.Where(c => c.owner.destroyed || !c.owner.gameObject.activeInHierarchy))
            {
                coroutine.dead = true;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Host.time;
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void SetKey(KeyCode key, bool held) => _ = held ? keys.Add(key) : keys.Remove(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // The load happens at the end of the frame.
        public static void LoadLevel(string name) => Host.levelToLoad = name;
    }

    public static class Physics
    {
        // The nearest axis-aligned BoxCollider, on an active object whose layer is in the mask, that
        // the ray meets within maxDistance.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            Vector3 d = direction.normalized;
            foreach (GameObject o in Host.objects.Where(o => o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0))
            {
                foreach (BoxCollider box in o.components.OfType<BoxCollider>())
                {
                    Vector3 low = o.transform.position + box.center - box.size / 2, high = low + box.size;
                    float near = float.NegativeInfinity, far = float.PositiveInfinity;
                    for (int axis = 0; axis < 3 && near <= far; axis++)
                    {
                        float a = (low[axis] - origin[axis]) / d[axis], b = (high[axis] - origin[axis]) / d[axis];
                        near = Math.Max(near, Math.Min(a, b));
                        far = Math.Min(far, Math.Max(a, b));
                    }
                    // A box that the ray starts inside is not hit, as in Unity.
                    if (near >= 0 && near <= far && near < hitInfo.distance)
                    {
                        hitInfo.distance = near;
                    }
                }
            }
            return hitInfo.distance <= maxDistance;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // The host's part: what each scene holds, created when Application.LoadLevel loads it.
    public static class Scenes
    {
        public static readonly Dictionary<string, Action> Contents = new Dictionary<string, Action>();
    }
}
