// A plain stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), not the
// engine itself: only the members that the game's scripts and the player call, written from their callers,
// with a frame loop of its own (FrameLoop) in place of the engine's player. No rendering, physics or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Takes effect at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) FrameLoop.doomed.Add(obj);
        }

        /// <summary>The object, with its children, survives scene loads; null is ignored.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            // A component passed here is ignored, unlike Unity, which keeps the component's
            // GameObject.
            if (target is GameObject kept) kept.kept = true;
        }

        /// <summary>The live objects' components of the type.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component => GameObject.live.SelectMany(found => found.GetComponents<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
            AddComponent(typeof(Transform));
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method on each behaviour of this object that has it, private ones too.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no behaviour has is skipped silently, unlike Unity, whose default
            // RequireReceiver option logs an error.
            foreach (var behaviour in GetComponents<MonoBehaviour>()) FrameLoop.Call(behaviour, methodName, value);
        }

        /// <summary>
        /// The exact name is matched among all live objects, unlike Unity, which returns only
        /// active objects and also accepts hierarchy paths.
        /// </summary>
        public static GameObject Find(string name) => live.FirstOrDefault(found => found.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// Only the parent's offset is added, unlike Unity's Transform, which also applies the
        /// parent's rotation and scale.
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<FrameLoop.Routine> routines = new List<FrameLoop.Routine>();

        /// <summary>Runs the routine to its first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var running = new FrameLoop.Routine { steps = routine };
            routines.Add(running);
            FrameLoop.Resume(this, running);
        }

        public void StartCoroutine(string methodName) => FrameLoop.Call(this, methodName, null);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public int sortingOrder;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    /// <summary>A 960x640 screen, 64 pixels to a unit, centred on the camera.</summary>
    public class Camera : Behaviour
    {
        public float aspect = 1.5f;

        /// <summary>
        /// The first live object holding any Camera is returned, unlike Unity, which requires the
        /// MainCamera tag.
        /// </summary>
        public static Camera main => GameObject.live.Select(found => found.GetComponent<Camera>()).FirstOrDefault(camera => camera != null);

        /// <summary>
        /// A fixed 64-pixel-per-unit mapping is used that ignores projection, size and aspect,
        /// unlike Unity's camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 point) => transform.position + new Vector3((point.x - 480) / 64, (point.y - 320) / 64, point.z);

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            var offset = point - transform.position;
            return new Vector3(offset.x * 64 + 480, offset.y * 64 + 320, offset.z);
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>Set by the player, which moves the pointer.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Time
    {
        /// <summary>
        /// Every frame is exactly 1/30 s, unlike Unity, where the value varies from frame to frame.
        /// </summary>
        public static float deltaTime => FrameLoop.FrameTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
    }

    /// <summary>
    /// Stand-in only: the engine's frame loop. A frame is 1/30 s of game time: Start on behaviours not yet
    /// started, Update on all, due coroutines, trigger and particle contacts, then Destroy and a scene switch.
    /// </summary>
    public static class FrameLoop
    {
        public const float FrameTime = 1f / 30;
        /// <summary>Builds the objects of the named scene; the player sets it.</summary>
        public static Action<string> SceneLayouts;
        internal static readonly List<Object> doomed = new List<Object>();
        internal static string nextScene;
        private static long frame;
        private static List<(BoxCollider, BoxCollider)> touching = new List<(BoxCollider, BoxCollider)>();

        internal class Routine
        {
            public IEnumerator steps;
            public double wake;
            public long frame;
        }

        private static double now => frame * (double)FrameTime;

        /// <summary>Opens a scene afresh, every object gone, as starting the game on it does.</summary>
        public static void Open(string scene)
        {
            GameObject.live.Clear();
            doomed.Clear();
            Switch(scene);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Step();
        }

        public static void Step()
        {
            frame++;
            foreach (var behaviour in Behaviours().Where(behaviour => !behaviour.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            foreach (var behaviour in Behaviours()) Call(behaviour, "Update", null);
            foreach (var behaviour in Behaviours())
            {
                foreach (var routine in behaviour.routines.ToList())
                {
                    if (routine.frame < frame && routine.wake <= now + 1e-6) Resume(behaviour, routine);
                }
            }
            Contacts();
            foreach (var gone in doomed)
            {
                if (gone is Component component) component.gameObject.components.Remove(component);
                else Remove((GameObject)gone);
            }
            doomed.Clear();
            if (nextScene != null)
            {
                GameObject.live.RemoveAll(found => !Kept(found.transform));
                Switch(nextScene);
            }
        }

        private static void Switch(string scene)
        {
            nextScene = null;
            Console.WriteLine("scene " + scene);
            SceneLayouts?.Invoke(scene);
        }

        private static bool Kept(Transform transform) => transform != null && (transform.gameObject.kept || Kept(transform.parent));

        private static void Remove(GameObject gone)
        {
            GameObject.live.Remove(gone);
            gone.transform.parent?.children.Remove(gone.transform);
            foreach (var child in gone.transform.children.ToList()) Remove(child.gameObject);
        }

        private static MonoBehaviour[] Behaviours() => Object.FindObjectsOfType<MonoBehaviour>();

        /// <summary>
        /// Calls a method by name, private ones too; an IEnumerator result runs as the behaviour's coroutine.
        /// A script's exception is printed and the game goes on, as in the engine's console.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string methodName, object value)
        {
            var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                var result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            catch (TargetInvocationException error)
            {
                Report(error.InnerException);
            }
        }

        internal static void Resume(MonoBehaviour behaviour, Routine routine)
        {
            try
            {
                if (routine.steps.MoveNext())
                {
                    routine.frame = frame;
                    routine.wake = now + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
                    return;
                }
            }
            catch (Exception error)
            {
                Report(error);
            }
            behaviour.routines.Remove(routine);
        }

        private static void Report(Exception error) => Console.WriteLine(error.GetType().Name + ": " + error.Message);

        /// <summary>
        /// Each pair of enabled boxes that begins to overlap gets OnTriggerEnter on both objects, and
        /// OnParticleCollision on the one whose particles are playing.
        /// </summary>
        private static void Contacts()
        {
            // Any two enabled BoxColliders trigger, ignoring box centre, rotation and z. Unity
            // needs a trigger flag and a Rigidbody and reports particle collisions from the
            // particles themselves.
            var boxes = Object.FindObjectsOfType<BoxCollider>().Where(box => box.enabled).ToList();
            var overlapping = new List<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (Overlap(boxes[i], boxes[j])) overlapping.Add((boxes[i], boxes[j]));
                }
            }
            var entering = overlapping.Where(pair => !touching.Contains(pair) && !touching.Contains((pair.Item2, pair.Item1))).ToList();
            touching = overlapping;
            foreach (var (first, second) in entering)
            {
                first.gameObject.SendMessage("OnTriggerEnter", second);
                second.gameObject.SendMessage("OnTriggerEnter", first);
                if (first.GetComponent<ParticleSystem>()?.isPlaying == true) first.gameObject.SendMessage("OnParticleCollision", second.gameObject);
                if (second.GetComponent<ParticleSystem>()?.isPlaying == true) second.gameObject.SendMessage("OnParticleCollision", first.gameObject);
            }
        }

        private static bool Overlap(BoxCollider first, BoxCollider second)
        {
            Vector3 Low(BoxCollider box) => box.transform.position - Half(box);
            Vector3 High(BoxCollider box) => box.transform.position + Half(box);
            return Math.Min(High(first).x, High(second).x) > Math.Max(Low(first).x, Low(second).x)
                && Math.Min(High(first).y, High(second).y) > Math.Max(Low(first).y, Low(second).y);
        }

        private static Vector3 Half(BoxCollider box)
        {
            var scale = box.transform.localScale;
            return new Vector3(Math.Abs(box.size.x * scale.x) / 2, Math.Abs(box.size.y * scale.y) / 2);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        private float fill = 1f;

        /// <summary>Kept within 0..1.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Action> calls = new List<Action>();
            public void AddListener(Action call) => calls.Add(call);

            public void Invoke()
            {
                foreach (var call in calls) call();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    /// <summary>
    /// The mode is ignored, so Additive also removes every object not kept, unlike Unity, which
    /// keeps the current scene.
    /// </summary>
    public static class SceneManager
    {
        /// <summary>Every object not kept by DontDestroyOnLoad goes at the end of the current frame.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => FrameLoop.nextScene = sceneName;
    }
}
