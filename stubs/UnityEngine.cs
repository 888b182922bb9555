// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: only the
// members that the game's scripts and the start call. Nothing is drawn; it runs frames as Unity does
// and prints, one line each with the clock, what a player would see. Host is not Unity's: it holds
// the stand-in's own driving members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string can be set as a tag in this stub. Unity throws when a tag is not defined in
        /// the project, and Play tags colliders with arbitrary words.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Host.Log(name + (value ? " shown" : " hidden"));
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// The stub calls no Awake or OnEnable on the new component, unlike Unity, which does so at
        /// once when the object is active.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        /// <summary>Calls this component's method of that name, private ones too; none, nothing happens.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Only this component is searched, and a missing method is ignored. Unity sends the
            // message to every MonoBehaviour on the object and, by default, reports an error when
            // none has the method.
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Transform : Component
    {
        Vector3 _position;

        public Vector3 position
        {
            get => _position;
            set { _position = value; Host.Log(gameObject.name + " moved to " + value); }
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set { _enabled = value; Host.Log($"{gameObject.name} {GetType().Name} {(value ? "enabled" : "disabled")}"); }
        }
    }

    public class Collider : Component { }

    public class Animator : Behaviour
    {
        public void Play(string stateName) => Host.Log(gameObject.name + " plays " + stateName);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Host.Log(message.ToString());

        public void Invoke(string methodName, float time) => Host.At(time, () => SendMessage(methodName));

        /// <summary>
        /// Here a routine may yield only WaitForSeconds, because Resume casts each yielded value to
        /// it. Unity also accepts null, which waits one frame, and other yield instructions.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Host.Resume(routine);
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Host.released == key;
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        public static void Quit()
        {
            Host.HasQuit = true;
            Host.Log("app quit");
        }

        /// <summary>Clears the objects of the level that was loaded; the start builds the new level's.</summary>
        public static void LoadLevel(string name)
        {
            Host.Clear();
            loadedLevelName = name;
            Host.Log("level loaded: " + name);
        }
    }

    /// <summary>Not Unity's: the clock, the objects and the frames, driven by the start and the tests.</summary>
    public static class Host
    {
        const double step = 0.02;
        static long frame;
        static double time => frame * step;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(double at, Action action)> timers = new List<(double, Action)>();
        internal static KeyCode? released;

        public static bool HasQuit { get; internal set; }

        /// <summary>Runs frames for that many seconds of the clock, or until the app quits.</summary>
        public static void Run(double seconds)
        {
            for (var end = time + seconds - 1e-9; time < end && !HasQuit; frame++)
            {
                var behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components)
                    .OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
                foreach (var behaviour in behaviours.Where(b => !b.started))
                {
                    behaviour.started = true;
                    behaviour.SendMessage("Start");
                }
                foreach (var behaviour in behaviours)
                    behaviour.SendMessage("Update");
                released = null;
                foreach (var timer in timers.Where(t => t.at <= time + 1e-9).ToList())
                    if (timers.Remove(timer))
                        timer.action();
            }
        }

        /// <summary>Releases the key during the next frame.</summary>
        public static void Release(KeyCode key) => released = key;

        internal static void Clear()
        {
            objects.Clear();
            timers.Clear();
            HasQuit = false;
        }

        internal static void At(double seconds, Action action) => timers.Add((time + seconds, action));

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                At(((WaitForSeconds)routine.Current).seconds, () => Resume(routine));
        }

        internal static void Log(string line) => Console.WriteLine($"{time,6:0.00}s {line}");
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        bool _interactable = true;

        public bool interactable
        {
            get => _interactable;
            set { _interactable = value; Host.Log(gameObject.name + (value ? " Button interactable" : " Button not interactable")); }
        }
    }
}
