// Stand-in for the Unity engine (namespace UnityEngine). Unity can't run here, so this holds only
// the members that MainScript calls and the few that the example host needs to play Unity's part.
// It draws nothing: it prints one short line for what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public T[] GetComponents<T>() => gameObject.components.OfType<T>().ToArray();

        /// <summary>Runs the coroutine through at once; each yield is the end of the frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }
    }

    public class GameObject
    {
        // The loaded scene by name: an object made later under the same name, as when the scene is
        // loaded again for a new launch, replaces the earlier one.
        static readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string name { get; }

        public GameObject(string name)
        {
            this.name = name;
            scene[name] = this;
        }

        public static GameObject Find(string name) => scene.TryGetValue(name, out var found) ? found : null;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method of that name, private ones included, on each script of the object.</summary>
        public void SendMessage(string methodName)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            bool received = false;
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                var method = script.GetType().GetMethod(methodName, any, Type.EmptyTypes);
                if (method == null) continue;
                received = true;
                try
                {
                    method.Invoke(script, null);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            if (!received) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Canvas : Component
    {
        bool shown = true;

        public bool enabled
        {
            get => shown;
            set
            {
                shown = value;
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            }
        }
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("click");
    }

    public class TextAsset
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public static class Resources
    {
        /// <summary>The TextAsset read from Resources/path.txt beside the program, or null.</summary>
        public static object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    /// <summary>Keeps its values between runs in PlayerPrefs.txt beside the program.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
    }

    public struct Color
    {
        readonly string name;

        Color(string name)
        {
            this.name = name;
        }

        public static Color grey => new Color("grey");

        public static Color white => new Color("white");

        public override string ToString() => name;
    }

    public static class Time
    {
        static readonly DateTime started = Process.GetCurrentProcess().StartTime;

        /// <summary>Real seconds since the game started.</summary>
        public static float time => (float)(DateTime.Now - started).TotalSeconds;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>The key that the host holds down for the current frame, or null.</summary>
        public static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>True once the game has called Quit; the host stops then.</summary>
        public static bool quit { get; private set; }

        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            quit = true;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}
