// Stand-in for the Unity engine: objects, components, scripts, coroutines and the frame loop that
// the host (example/) drives one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only a null reference is false here; Unity's bool conversion is also false for an object
        /// that has been destroyed.
        /// </summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
    }

    public class GameObject : Object
    {
        public string name, tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity calls Awake on a script added to an active object at once. This stub only attaches
        /// the component, and Start waits until the next frame's Each.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>For the host: the scene's object of that name, shown or not.</summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field: assigning it keeps localPosition as it is. Unity's parent setter keeps
        /// the world position instead and recomputes the local one.
        /// </summary>
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            get => parent ? parent.position + parent.rotation * localPosition : localPosition;
            set => localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value;
        }

        public Quaternion rotation
        {
            get => parent ? parent.rotation * localRotation : localRotation;
            set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
        }

        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        /// <summary>Runs the named method of this script up to its first yield; Engine resumes it.</summary>
        public void StartCoroutine(string methodName, object value = null)
        {
            Engine.Resume((IEnumerator)Engine.Call(this, methodName, value), (this, methodName));
        }

        public void StopCoroutine(string methodName) => Engine.waiting.RemoveAll(w => w.by == (this, methodName));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The host's side: the scene's objects, the scenes it registered by name, and one frame.</summary>
    public static class Engine
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static bool quit;
        internal static string next;
        static int frame;
        static float clock;
        internal static List<(int due, IEnumerator routine, (MonoBehaviour, string) by)> waiting = new List<(int, IEnumerator, (MonoBehaviour, string))>();

        /// <summary>Drops the current scene's objects and builds the one registered under that name.</summary>
        public static void Load(string name)
        {
            objects.Clear();
            waiting.Clear();
            clock = 0;
            Physics.touching.Clear();
            Input.held = Input.before = new HashSet<string>();
            scene = name;
            next = null;
            quit = false;
            scenes[name]();
        }

        /// <summary>One frame with these keys held: the physics steps due, Update, animators, due coroutines.</summary>
        public static void Frame(params string[] keys)
        {
            Input.before = Input.held;
            Input.held = new HashSet<string>(keys);
            frame++;
            Time.fixedStep = true;
            for (clock += Time.captureDeltaTime; clock >= Time.fixedDeltaTime; clock -= Time.fixedDeltaTime)
            {
                Each("FixedUpdate");
                Physics.Step();
            }
            Time.fixedStep = false;
            Each("Update");
            foreach (var animator in Active<Animator>())
                foreach (var behaviour in animator.behaviours) behaviour.OnStateUpdate(animator, default, 0);
            var due = waiting.FindAll(w => w.due <= frame);
            waiting.RemoveAll(w => w.due <= frame);
            foreach (var w in due) Resume(w.routine, w.by);
            if (next != null) Load(next);
        }

        internal static T[] Active<T>() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();

        static void Each(string message)
        {
            foreach (var script in Active<MonoBehaviour>())
                if (!script.started) { script.started = true; Call(script, "Start", null); }
            foreach (var script in Active<MonoBehaviour>())
                if (script.gameObject.activeInHierarchy) Call(script, message, null);
        }

        /// <summary>Calls the message on each script of the object, if the object is active.</summary>
        internal static void Send(GameObject target, string message, object value)
        {
            if (target.activeInHierarchy)
                foreach (var script in target.components.OfType<MonoBehaviour>().ToArray()) Call(script, message, value);
        }

        /// <summary>Calls the script's method of that name, private ones too, if it has one.</summary>
        internal static object Call(MonoBehaviour script, string message, object value)
        {
            var method = script.GetType().GetMethod(message, Members);
            return method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        internal static void Resume(IEnumerator routine, (MonoBehaviour, string) by)
        {
            if (routine.MoveNext())
                waiting.Add((frame + (routine.Current is WaitForSeconds w ? (int)MathF.Round(w.seconds / Time.captureDeltaTime) : 1), routine, by));
        }
    }
}
