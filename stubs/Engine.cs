// Stand-in for the Unity engine's own side, not a rebuild: the frame loop, scene loading, taps and the
// messages that buttons, animation events and physics send. The example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        const double Epsilon = 1e-4;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
        internal static double time;
        static int frame;
        internal static bool mouseDown;
        internal static string pendingLoad;

        class Coroutine { public MonoBehaviour owner; public IEnumerator routine; public double at; public int frame; }
        internal class Invoke { public MonoBehaviour owner; public string method; public double at; public float rate; }

        public static void Register(string scene, Action builder) => builders[scene] = builder;

        // A prefab: set up like a scene object, but outside the scene; only its clones run.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Reset()
        {
            Clear();
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            AdmobAd.instance = null;
        }

        static void Clear()
        {
            Objects.ForEach(o => o.destroyed = true);
            Objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            pendingLoad = null;
        }

        public static void LoadScene(string name)
        {
            if (!builders.TryGetValue(name, out var build))
            {
                Console.WriteLine("no scene " + name);
                return;
            }
            Clear();
            Console.WriteLine("scene " + name);
            build();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
                Frame();
        }

        // Holds the mouse button down for one frame.
        public static void Tap()
        {
            mouseDown = true;
            Frame();
            mouseDown = false;
        }

        // Calls message on each behaviour of the newest scene object so named that has it, passing a
        // Collision or Collider of an object tagged tag where the method takes one; then runs a frame.
        public static bool Send(string objectName, string message, string tag = null)
        {
            var target = Objects.LastOrDefault(o => o.name == objectName);
            if (target == null)
            {
                Console.WriteLine("no object " + objectName);
                return false;
            }
            var other = new GameObject(tag, false) { tag = tag ?? "Untagged" };
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
            {
                var method = b.GetType().GetMethod(message);
                if (method == null)
                    continue;
                var parameter = method.GetParameters().FirstOrDefault()?.ParameterType;
                object argument = parameter == typeof(Collision) ? new Collision { gameObject = other } : other.AddComponent<Collider>();
                var result = method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, parameter == null ? null : new[] { argument }, null);
                if (result is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            Frame();
            return true;
        }

        /// <summary>
        /// Only public, parameterless methods are found here, so a private Start, Update or invoked
        /// method is never called in this stub, unlike Unity, which also calls private ones. The
        /// same holds for the public-only lookup of the messages in Send.
        /// </summary>
        static object Call(MonoBehaviour b, string method)
            => b.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);

        static List<MonoBehaviour> Behaviours() => Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Frame()
        {
            time += Time.deltaTime;
            frame++;
            // Start runs here for every behaviour not yet started, even a disabled one, unlike
            // Unity, which calls Start only once a behaviour is enabled; only the Update loop
            // below skips disabled behaviours.
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                if (Call(b, "Start") is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            foreach (var b in Behaviours().Where(b => b.started && b.enabled))
                Call(b, "Update");
            foreach (var c in coroutines.Where(c => c.frame < frame && time >= c.at - Epsilon).ToList())
                Resume(c);
            foreach (var i in invokes.Where(i => time >= i.at - Epsilon).ToList())
            {
                i.at += i.rate;
                Call(i.owner, i.method);
            }
            foreach (var d in destroys.Where(d => time >= d.Value - Epsilon).ToList())
            {
                destroys.Remove(d.Key);
                d.Key.destroyed = true;
                Objects.Remove(d.Key);
            }
            coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
            invokes.RemoveAll(i => i.owner.gameObject.destroyed);
            var scene = pendingLoad;
            pendingLoad = null;
            if (scene != null)
                LoadScene(scene);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Resume(new Coroutine { owner = owner, routine = routine });

        // Runs the coroutine up to its next yield; a WaitForSeconds counts scaled time, anything else waits a frame.
        static void Resume(Coroutine c)
        {
            coroutines.Remove(c);
            if (c.owner.gameObject.destroyed || !c.routine.MoveNext())
                return;
            c.frame = frame;
            c.at = time + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
            coroutines.Add(c);
        }

        // A second Destroy keeps the earliest time.
        internal static void Destroy(GameObject obj, float t)
            => destroys[obj] = Math.Min(destroys.TryGetValue(obj, out var at) ? at : double.MaxValue, time + t);
    }
}
