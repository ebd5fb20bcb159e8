// Stand-in for the Unity engine: plain objects, components and the message loop that the
// game's scripts rely on, with just the members they use. Nothing is drawn, played or
// simulated. Engine is the host's side: it registers scene builders, runs frames and presses keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public GameObject gameObject => this;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// Turning an object off sends no OnDisable here, unlike Unity, which sends OnDisable on
        /// deactivation. While a scene is being built, turning an object on wakes nothing.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy && !Engine.building)
                Engine.Enable(this);
        }

        /// <summary>
        /// A message that no component handles is silently dropped here, while Unity's default logs
        /// an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (activeInHierarchy)
                foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
                    Engine.Send(b, methodName, value);
        }

        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        internal void Destroy()
        {
            destroyed = true;
            foreach (Component c in components)
                c.destroyed = true;
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        readonly List<Transform> children = new List<Transform>();
        Vector3 euler;
        // World position; a child does not move with its parent.
        public Vector3 position;

        public Transform parent
        {
            get => _parent;
            set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
        }

        public Vector3 eulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = euler };
            set => eulerAngles = value.eulerAngles;
        }

        static float Wrap(float angle) => (angle % 360 + 360) % 360;

        /// <summary>
        /// Matches only a direct child by exact name; Unity's Find also follows paths such as
        /// "a/b".
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
        /// <summary>
        /// Adds the angles to the stored ones, whereas Unity composes rotations in local space,
        /// which gives other results when more than one axis turns.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        public static void print(object message) => Debug.Log(message);
        public void Invoke(string methodName, float time) => Engine.Wait(this, time, methodName, null);
        public bool IsInvoking(string methodName) => Engine.Waiting(this, methodName);
        /// <summary>
        /// Runs the first step at once, as Unity does, but starts even on an inactive object, where
        /// Unity refuses with an error.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
    }

    /// <summary>The host's side: scenes, frames and keys.</summary>
    public static class Engine
    {
        class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public int frame;
            public string method;
            public IEnumerator routine;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
        internal static bool building;
        internal static KeyCode? key;
        static KeyCode? pressed;
        internal static AsyncOperation loading;
        static double clock;
        static int frame;

        public static string SceneName { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        public static void AddScene(string name, Action build) => scenes[name] = build;
        public static void PressKey(KeyCode k) => pressed = k;

        /// <summary>Drops the current scene's objects and builds the named one, then wakes it.</summary>
        internal static void Load(string name)
        {
            objects.ForEach(o => o.Destroy());
            objects.Clear();
            timers.Clear();
            loading = null;
            building = true;
            scenes[name]();
            building = false;
            SceneName = name;
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList())
                Enable(o);
        }

        internal static void Enable(GameObject o)
        {
            if (!o.activeSelf)
                return;
            foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
            {
                if (!b.awake)
                {
                    b.awake = true;
                    Send(b, "Awake");
                }
                Send(b, "OnEnable");
            }
            foreach (Transform child in o.transform)
                Enable(child.gameObject);
        }

        /// <summary>Runs one frame of the given length in seconds; input (touches, triggers, kits' calls) runs before Update.</summary>
        public static void Frame(float seconds, Action input = null)
        {
            frame++;
            key = pressed;
            pressed = null;
            foreach (MonoBehaviour b in Live().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            input?.Invoke();
            foreach (MonoBehaviour b in Live().Where(b => b.started))
                Send(b, "Update");
            foreach (Timer t in timers.ToList())
            {
                if (t.owner.destroyed || t.routine != null && !t.owner.gameObject.activeInHierarchy)
                    timers.Remove(t);
                else if (clock + 1e-4 >= t.due && frame > t.frame)
                {
                    timers.Remove(t);
                    if (t.routine != null)
                        Step(t.owner, t.routine);
                    else if (Method(t.owner, t.method, null) == null)
                        Debug.Log("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
                    else
                        Send(t.owner, t.method);
                }
            }
            foreach (MonoBehaviour b in Live().Where(b => b.started))
                Send(b, "LateUpdate");
            if (loading != null)
            {
                // The stand-in takes two seconds to load a scene.
                loading.progress = Math.Min(0.9f, loading.progress + seconds / 2);
                if (loading.allowSceneActivation && loading.progress >= 0.9f)
                    Load(loading.scene);
            }
        }

        static IEnumerable<MonoBehaviour> Live() =>
            objects.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => !b.destroyed && b.gameObject.activeInHierarchy);

        static MethodInfo Method(MonoBehaviour b, string name, object arg)
        {
            var k = (b.GetType(), name, arg?.GetType());
            if (!methods.TryGetValue(k, out MethodInfo m))
                methods[k] = m = k.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, arg == null ? Type.EmptyTypes : new[] { k.Item3 }, null);
            return m;
        }

        /// <summary>Calls a message by name, as the engine does; an exception is logged.</summary>
        internal static void Send(MonoBehaviour b, string message, object arg = null)
        {
            try { Method(b, message, arg)?.Invoke(b, arg == null ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                    Wait(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, null, routine);
            }
            catch (Exception e) { Debug.Log(e); }
        }

        internal static void Wait(MonoBehaviour owner, float time, string method, IEnumerator routine) =>
            timers.Add(new Timer { owner = owner, due = clock + time, frame = frame, method = method, routine = routine });

        internal static bool Waiting(MonoBehaviour owner, string method) => timers.Any(t => t.owner == owner && t.method == method);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { I }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
    }

    /// <summary>Saved ints, written to a file in the working directory by Save and read back on first use.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void DeleteAll() => Values.Clear();
        public static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
    }

    /// <summary>The player's log is standard error; this is a release build.</summary>
    public static class Debug
    {
        public static bool isDebugBuild => false;
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)MathF.Floor(f);
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360 + 360) % 360;
            return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    /// <summary>A rotation kept as Euler angles in degrees, applied about z, then x, then y.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 r = q.eulerAngles * (MathF.PI / 180);
            v = new Vector3(v.x * MathF.Cos(r.z) - v.y * MathF.Sin(r.z), v.x * MathF.Sin(r.z) + v.y * MathF.Cos(r.z), v.z);
            v = new Vector3(v.x, v.y * MathF.Cos(r.x) - v.z * MathF.Sin(r.x), v.y * MathF.Sin(r.x) + v.z * MathF.Cos(r.x));
            return new Vector3(v.x * MathF.Cos(r.y) + v.z * MathF.Sin(r.y), v.y, v.z * MathF.Cos(r.y) - v.x * MathF.Sin(r.y));
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color black => new Color { a = 1 };
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
        public int order { get; set; }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
        public int order { get; set; }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class Material : Object { }
    public class AudioClip : Object { }
    public class Collider : Component { }

    public class MeshRenderer : Component
    {
        Material[] slots = new Material[1];
        /// <summary>
        /// Returns the shared slot itself, while Unity's material first gives the renderer its own
        /// copy.
        /// </summary>
        public Material material { get => slots[0]; set => slots[0] = value; }
        public Material[] materials { get => (Material[])slots.Clone(); set => slots = (Material[])value.Clone(); }
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientSkyColor;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;
        /// <summary>
        /// Logs the clip's name to standard error instead of playing it, and never changes
        /// isPlaying.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log(name + " plays " + clip?.name);
    }

    public class Animator : Component
    {
        public void Play(string stateName) => Debug.Log(name + " plays " + stateName);
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public struct RaycastHit
    {
        public float distance;
    }

    public static class Physics
    {
        // No physics is simulated, so a ray hits nothing.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            return false;
        }
    }

    /// <summary>Stands in for the game's Android activity, which shows the ads and handles exit: a call prints one line.</summary>
    public class AndroidJavaObject
    {
        readonly string name;
        public AndroidJavaObject(string name) => this.name = name;
        public void Call(string methodName, params object[] args) => Console.WriteLine("Android " + name + "." + methodName + "(" + string.Join(", ", args) + ")");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(fieldName);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The old scene is dropped and the new one built and woken within this call, while Unity
        /// completes the load on the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.loading = new AsyncOperation { scene = sceneName };
    }
}
