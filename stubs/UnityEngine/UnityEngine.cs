// A plain stand-in for the Unity engine, written from what the game's scripts call: objects,
// components, coroutines, input and saved settings. No physics and no rendering; Engine.cs is the
// host side that runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true, dropped;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy =>
            active && !dropped && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        // A transform added later (a RectTransform) takes the place of the plain one, as in the engine.
        public T AddComponent<T>() where T : Component, new()
        {
            // Awake and Start are not run here but on the next Engine.Frame; Unity runs a script's
            // Awake inside AddComponent when the object is active.
            var component = new T { gameObject = this };
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the named method, public or not, on each script; an inactive object gets nothing.
        public void SendMessage(string methodName, object value)
        {
            // A message that no script has a one-parameter method for is dropped silently here;
            // Unity's default SendMessageOptions.RequireReceiver logs an error when nothing
            // receives it.
            if (!activeInHierarchy) return;
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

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

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, anchoredPosition, pivot = new Vector2(0.5f, 0.5f);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        readonly List<(IEnumerator routine, double resumeAt)> routines = new List<(IEnumerator, double)>();

        public static void print(object message) => Debug.Log(message);

        // Runs to the first yield at once; the host resumes it when its wait is over.
        public void StartCoroutine(IEnumerator routine)
        {
            // A yield of anything other than WaitForSeconds, null included, waits for nothing.
            // Started during Update, such a coroutine resumes at the end of that same frame,
            // whereas Unity resumes it in the next frame.
            if (routine.MoveNext())
                routines.Add((routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        public void StopAllCoroutines() => routines.Clear();

        internal void ResumeCoroutines()
        {
            foreach (var r in routines.Where(r => r.resumeAt <= Engine.time + 1e-6).ToList())
            {
                routines.Remove(r);
                StartCoroutine(r.routine);
            }
        }
    }

    public class Collider2D : Behaviour
    {
        public PhysicsMaterial2D sharedMaterial;
    }

    public class BoxCollider2D : Collider2D { }

    public class PhysicsMaterial2D : Object
    {
        public PhysicsMaterial2D(string name) { this.name = name; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Camera : Behaviour { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class ParticleSystem : Component
    {
        // Plays from the start, as the engine's play-on-awake default.
        public bool isPlaying { get; private set; } = true;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? new Vector3(x / magnitude, y / magnitude, z / magnitude) : zero;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public enum KeyCode { F, S, Space }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        // True only in the frame of the release.
        public static bool GetKeyUp(KeyCode key) => released.Contains(key);
        /// <summary>
        /// The button name is read as a KeyCode name here, so "Space" gives KeyCode.Space; Unity
        /// looks the name up in the Input Manager's axes instead.
        /// </summary>
        public static bool GetButtonUp(string buttonName) => GetKeyUp(Enum.Parse<KeyCode>(buttonName));
    }

    // Kept in a file beside the running program, so that a saved value survives a restart.
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, float> Load() => File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, float>();

        public static float GetFloat(string key) => Load().TryGetValue(key, out var value) ? value : 0;

        public static void SetFloat(string key, float value)
        {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static void DeleteAll() => File.Delete(file);
    }

    public static class RectTransformUtility
    {
        // The point relative to the rect's position; there is no canvas scaling.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // Always true here; Unity returns false when the point cannot be mapped onto the
            // rect's plane.
            localPoint = new Vector2(screenPoint.x - rect.anchoredPosition.x, screenPoint.y - rect.anchoredPosition.y);
            return true;
        }
    }
}
