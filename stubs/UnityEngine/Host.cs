// A plain stand-in for the Unity engine: the player loop, coroutines, time and input.
// Host is not Unity's: it is what the example and the tests call to do the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public double resumeAt;
            public bool done;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static IEnumerable<GameObject> Live() => objects.Where(o => o.activeSelf && !o.destroyed).ToList();

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var method))
            {
                method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                methods[(type, name)] = method;
            }
            return method;
        }

        static void Call(string methodName, Func<Component, bool> pick = null)
        {
            foreach (var component in Live().SelectMany(o => o.components).ToList())
            {
                if (component.gameObject.activeSelf && !component.gameObject.destroyed && (pick == null || pick(component)))
                {
                    Method(component.GetType(), methodName)?.Invoke(component, null);
                }
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, string name)
        {
            var method = Method(owner.GetType(), name);
            if (method == null || method.GetParameters().Length > 0 || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.Log($"Coroutine '{name}' couldn't be started!");
                return;
            }
            var routine = new Routine { owner = owner, name = name, body = (IEnumerator)method.Invoke(owner, null) };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routine.done = true;
                return;
            }
            // Only WaitForSeconds delays a resume here, and any other yielded value, a nested
            // enumerator included, resumes on the next frame. Unity instead waits for a yielded
            // coroutine or enumerator to finish.
            routine.resumeAt = Time.now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        internal static void StopCoroutines(Func<Routine, bool> which)
        {
            foreach (var routine in routines.Where(which))
            {
                routine.done = true;
            }
        }

        /// <summary>Ends every object and coroutine, as a scene change does.</summary>
        internal static void Clear()
        {
            objects.ForEach(o => o.destroyed = true);
            objects = new List<GameObject>();
            StopCoroutines(r => true);
            routines = new List<Routine>();
        }

        /// <summary>A fresh start: no objects, time 0 at scale 1, no input, no saved progress.</summary>
        public static void Reset(string scene = "Scene")
        {
            Clear();
            SceneManagement.SceneManager.active = scene;
            Time.now = 0;
            Time.timeScale = 1;
            Input.axes.Clear();
            Application.QuitCalled = false;
            Application.OpenedUrl = null;
            PlayerPrefs.DeleteAll();
        }

        /// <summary>One frame: Awake and Start of new components, FixedUpdate, mouse events, Update, then coroutines.</summary>
        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            // Awake runs only at the first frame after a component is added, unlike Unity, which
            // calls it during AddComponent on an active object.
            Call("Awake", c => !c.awoken && (c.awoken = true));
            Call("Start", c => c.awoken && !c.started && (c.started = true));
            Call("FixedUpdate");
            if (Input.mouseDown)
            {
                var hit = Physics2D.Raycast(Input.mousePosition, Vector2.zero, 0);
                if (hit) hit.transform.gameObject.SendMessage("OnMouseDown");
            }
            Call("Update");
            foreach (var routine in routines.ToList())
            {
                if (!routine.done && Time.now >= routine.resumeAt - 1e-4) Step(routine);
            }
            routines.RemoveAll(r => r.done);
            Input.keys.Clear();
            Input.mouseDown = false;
            Input.touches.Clear();
        }

        /// <summary>Frames until the given game time has passed (real time where the time scale is 0).</summary>
        public static void Run(float seconds, float frame = 0.02f)
        {
            for (var t = 0f; t < seconds - 1e-4; t += frame) Frame(frame);
        }

        /// <summary>A mouse click at a point for the next frame.</summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.mouseDown = true;
        }

        /// <summary>A key press for the next frame.</summary>
        public static void Press(KeyCode key) => Input.keys.Add(key);

        /// <summary>A touch in the given phase for the next frame.</summary>
        public static void Touch(TouchPhase phase) => Input.touches.Add(new Touch { phase = phase });

        /// <summary>An axis value that holds until it is set again.</summary>
        public static void Axis(string name, float value) => Input.axes[name] = value;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode { Escape = 27 }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static bool mouseDown;
        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount => touches.Count;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Only button 0 can ever read as pressed here, while Unity also reports other mouse
        /// buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        /// <summary>
        /// An axis that was never set gives 0 here, whereas Unity throws for an axis that is not
        /// set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
        public static Touch GetTouch(int index) => touches[index];
    }
}
