// Stand-in for the Unity engine: input, time, chance, quitting, loading scenes, rendering,
// animation, and the UI components, which only hold their values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A, C, D, E, F, Q, Space, UpArrow, DownArrow, LeftArrow, RightArrow }

    /// <summary>The keys the host holds in this frame ("space", "f", "up"…); down and up are the changes since the frame before.</summary>
    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

        static string Name(KeyCode key) => key.ToString().Replace("Arrow", "").ToLower();
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
        public static bool GetKeyUp(string name) => !held.Contains(name) && before.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(Name(key));

        public static float GetAxisRaw(string axis) =>
            axis == "Horizontal" ? Axis("right", "left") : Axis("up", "down");

        static float Axis(string plus, string minus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
    }

    /// <summary>The host sets the frame time; FixedUpdate and physics run on the fixed step and see it as deltaTime.</summary>
    public static class Time
    {
        public static float captureDeltaTime = 0.02f;
        public static float fixedDeltaTime => 0.02f;
        internal static bool fixedStep;
        public static float deltaTime => fixedStep ? fixedDeltaTime : captureDeltaTime;
    }

    public static class Random
    {
        static readonly System.Random chance = new System.Random();
        public static int Range(int min, int max) => chance.Next(min, max);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public struct AnimatorStateInfo { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The host's scene of that name replaces this one at the end of the frame.</summary>
        public static void LoadScene(string name) => Engine.next = name;
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component { public float value; }
    public class Scrollbar : Component { public float size; }
    public class Text : Component { public string text; }
}
