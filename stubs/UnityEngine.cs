// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): not the engine, only the members
// this game calls, and a plain player loop (PlayerLoop) that builds registered scenes and runs
// frames the way Unity's player does, so the game's scripts can run outside Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Calls the method of that name, of any access, once that much scaled game time has passed.
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add((this, methodName, PlayerLoop.clock + time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene that is loaded (or being built) now.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            PlayerLoop.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        internal IEnumerable<MonoBehaviour> Behaviours { get { return components.OfType<MonoBehaviour>(); } }

        // Only active objects of the loaded scene are found, as in Unity.
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return PlayerLoop.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    // Kept in memory; when the start names a file (Open), read from it then and written to it by Save.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        // Forgets every value, then reads the file (key and value a line) if there is one.
        public static void Open(string path)
        {
            values.Clear();
            file = path;
            if (path == null || !File.Exists(path)) return;
            foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split(' ')).Where(p => p.Length == 2))
                values[pair[0]] = int.Parse(pair[1]);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(v => v.Key + " " + v.Value));
        }
    }

    public static class Mathf
    {
        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return PlayerLoop.FrameTime * timeScale; } }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return PlayerLoop.keyDown == key;
        }
    }

    public static class Application
    {
        // Takes effect at the end of the frame, as in Unity.
        public static void LoadLevel(string name)
        {
            PlayerLoop.pending = name;
        }

        public static void Quit()
        {
            PlayerLoop.Quitting = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    // The part of Unity's player that runs scenes: scenes registered by name, and frames.
    public static class PlayerLoop
    {
        public const float FrameTime = 1f / 64;
        public static bool Quitting;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static double clock;
        internal static KeyCode? keyDown;
        internal static string pending;

        public static void Register(string name, Action build)
        {
            scenes[name] = build;
        }

        // Drops the loaded scene and its pending Invokes, builds the scene anew and runs every Awake.
        public static void Load(string name)
        {
            objects = new List<GameObject>();
            invokes.Clear();
            pending = null;
            scenes[name]();
            foreach (MonoBehaviour behaviour in Active())
                Call(behaviour, "Awake");
        }

        // One frame, with the key held down during it; true when it ended by loading a scene.
        public static bool Frame(KeyCode? key = null)
        {
            keyDown = key;
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            clock += FrameTime * Time.timeScale;
            foreach (var invoke in invokes.Where(i => i.due <= clock).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(invoke);
                Call(invoke.target, invoke.method);
            }
            foreach (MonoBehaviour behaviour in Running())
                Call(behaviour, "Update");
            keyDown = null;
            if (pending == null) return false;
            Load(pending);
            return true;
        }

        // The behaviours of the scene's active objects; Running keeps the enabled ones.
        static List<MonoBehaviour> Active()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.Behaviours).ToList();
        }

        static List<MonoBehaviour> Running()
        {
            return Active().Where(b => b.enabled).ToList();
        }

        static void Call(MonoBehaviour target, string method)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            target.GetType().GetMethod(method, any, Type.EmptyTypes)?.Invoke(target, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
