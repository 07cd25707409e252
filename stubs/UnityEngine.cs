// Stand-in for the Unity engine (namespace UnityEngine). Unity is not rebuilt here: this holds only
// the members that the room scripts, Helper, GetName and the example call, doing the work Unity does
// for them. Engine, at the end, is the host's side: it runs the frames, holds keys and drops a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object obj) => obj != null;

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>The first object of that name that is active in the hierarchy, else null.</summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        internal IEnumerable<MonoBehaviour> behaviours => components.OfType<MonoBehaviour>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class BoxCollider : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    /// <summary>Plays from the time it was last started; a clip here has no end.</summary>
    public class AudioSource : Behaviour
    {
        float? startsAt;

        public bool mute { get; set; }
        public bool isPlaying => startsAt <= Time.time;

        public void Play() => startsAt = Time.time;

        public void PlayDelayed(float delay) => startsAt = Time.time + delay;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.Members).Invoke(this, null));

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Runs at once up to its first yield, then once a frame when its wait is over: WaitForSeconds,
    /// null (the next frame) or a nested IEnumerator, which runs to its end first.
    /// </summary>
    public sealed class Coroutine
    {
        readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        internal readonly MonoBehaviour owner;
        float resumeAt;
        int frame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            routines.Push(routine);
        }

        internal bool due => !done && frame < Engine.frameCount && Time.time >= resumeAt;

        internal void Step()
        {
            while (routines.Count > 0)
            {
                IEnumerator routine = routines.Peek();
                try
                {
                    if (!routine.MoveNext())
                    {
                        routines.Pop();
                        continue;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (routine.Current is IEnumerator nested)
                {
                    routines.Push(nested);
                    continue;
                }
                resumeAt = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
                frame = Engine.frameCount;
                return;
            }
            done = true;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetString(string key, string value) => values[key] = value;

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;

        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string text ? text : "";

        public static void DeleteAll() => values.Clear();
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>Leaves out max, as Unity's int overload does.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Application
    {
        /// <summary>The level last asked for; the host reads and clears it.</summary>
        public static string levelAsked;

        public static void LoadLevel(string name) => levelAsked = name;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogException(Exception exception) => Log(exception.GetType().Name + ": " + exception.Message);
    }

    /// <summary>
    /// The host's side, for the example and tests only. As Unity does, an exception in Start, Update
    /// or a coroutine is printed and ends only that call or coroutine; the frame goes on.
    /// </summary>
    public static class Engine
    {
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal static int frameCount { get; private set; }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            Call(behaviour, "Awake");
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        /// <summary>Advances time by seconds and runs one frame: Start, Update, then the coroutines.</summary>
        public static void Frame(float seconds)
        {
            Time.time += seconds;
            frameCount++;
            foreach (MonoBehaviour behaviour in behaviours.Where(Runs).ToList())
            {
                if (started.Add(behaviour))
                    Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(Runs).ToList())
                Call(behaviour, "Update");
            foreach (Coroutine coroutine in coroutines.Where(c => c.due).ToList())
                coroutine.Step();
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Holds the key for one frame.</summary>
        public static void Hold(KeyCode key, float seconds)
        {
            Input.held.Add(key);
            Frame(seconds);
            Input.held.Remove(key);
        }

        /// <summary>A mouse-down on the object, if it is active and its collider is enabled.</summary>
        public static bool MouseDown(GameObject target)
        {
            if (!target.activeInHierarchy || !target.GetComponent<BoxCollider>().enabled)
                return false;
            foreach (MonoBehaviour behaviour in target.behaviours)
                Call(behaviour, "OnMouseDown");
            return true;
        }

        /// <summary>Drops the loaded scene's objects; those kept by DontDestroyOnLoad stay.</summary>
        public static void DropScene()
        {
            GameObject.scene.RemoveAll(o => !o.kept);
            behaviours.RemoveAll(b => !b.gameObject.kept);
            coroutines.RemoveAll(c => !c.owner.gameObject.kept);
        }

        static bool Runs(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static void Call(MonoBehaviour behaviour, string method)
        {
            try
            {
                behaviour.GetType().GetMethod(method, Members, null, Type.EmptyTypes, null)?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
