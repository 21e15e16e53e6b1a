// A stand-in for the Unity engine, not Unity: the members the scripts call, and plain engine work to run them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                // Awake runs at once here even on an inactive object, while Unity delays Awake
                // until the object first becomes active.
                behaviour.Call("Awake");
                if (activeSelf)
                {
                    behaviour.Call("OnEnable");
                }
            }
            return component;
        }

        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                activeSelf = value;
                Engine.routines.RemoveAll(routine => !value && routine.owner.gameObject == this);
                SendMessage(value ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>
        /// A behaviour without the named method is skipped silently here, while Unity's SendMessage
        /// logs an error by default when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        // Unity calls messages by name, private ones too.
        internal object Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        public void StartCoroutine(string methodName) => Engine.Run(this, (IEnumerator)Call(methodName));
    }

    public static class Engine
    {
        internal static readonly List<MonoBehaviour> behaviours = new();
        internal static readonly List<(MonoBehaviour owner, IEnumerator steps, double due)> routines = new();
        static readonly HashSet<MonoBehaviour> started = new();
        static double time;

        internal static void Run(MonoBehaviour owner, IEnumerator steps)
        {
            if (steps.MoveNext())
            {
                routines.Add((owner, steps, time + ((steps.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        // One frame: Start before the first Update, Update, then the coroutines due.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf).ToList())
            {
                if (started.Add(behaviour))
                {
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            time += deltaTime;
            foreach (var routine in routines.Where(r => r.due <= time).ToList())
            {
                if (routines.Remove(routine))
                {
                    Run(routine.owner, routine.steps);
                }
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);

        // Lands exactly on the target when within reach.
        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, distance = MathF.Sqrt(dx * dx + dy * dy);
            return distance <= maxDistanceDelta
                ? target
                : new(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public static class Resources
    {
        public static T[] LoadAll<T>(string path) where T : Sprite, new()
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            return files.Order(StringComparer.Ordinal).Select(file => new T { name = Path.GetFileNameWithoutExtension(file) }).ToArray();
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public static class Application
    {
        public static bool isPlaying = true;

        /// <summary>
        /// Quit clears isPlaying here, while Unity's isPlaying is read-only and Quit leaves it
        /// unchanged.
        /// </summary>
        public static void Quit() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string activeScene;

        /// <summary>
        /// Only the name is recorded here, while Unity loads the scene and replaces the current
        /// scene's objects.
        /// </summary>
        public static void LoadScene(string sceneName) => activeScene = sceneName;
    }
}
