// A plain stand-in for the Unity engine and the game's Android Java side, not the engine: only the
// members that src/ calls, plus the frame loop that Unity runs. Scene loads, opened URLs, shown or
// hidden objects and Java calls are printed instead of made; nothing answers for the Java side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames as Unity's player loop does: Start once before a behaviour's first Update, Update
    /// every frame, coroutines once their wait has passed, and a scene load at the end of the frame.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// A running coroutine and the time at which it resumes.
        /// </summary>
        sealed class Routine
        {
            public IEnumerator Body;
            public float ResumeAt;
        }

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static float time;
        internal static bool sceneEnding;

        /// <summary>
        /// Runs count frames of deltaTime seconds each.
        /// </summary>
        public static void RunFrames(int count, float deltaTime)
        {
            for (int frame = 0; frame < count; frame++)
            {
                time += deltaTime;
                Time.deltaTime = deltaTime;
                foreach (MonoBehaviour behaviour in behaviours.ToList())
                {
                    if (started.Add(behaviour))
                    {
                        Invoke(behaviour, "Start");
                    }
                }
                foreach (MonoBehaviour behaviour in behaviours.ToList())
                {
                    Invoke(behaviour, "Update");
                }
                foreach (Routine routine in routines.ToList())
                {
                    if (time >= routine.ResumeAt && !Advance(routine))
                    {
                        routines.Remove(routine);
                    }
                }
                if (sceneEnding)
                {
                    // The current scene ends: its behaviours and their coroutines run no more.
                    behaviours.Clear();
                    started.Clear();
                    routines.Clear();
                    sceneEnding = false;
                }
            }
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        internal static void StartRoutine(IEnumerator body)
        {
            Routine routine = new Routine { Body = body };
            if (Advance(routine))
            {
                routines.Add(routine);
            }
        }

        static bool Advance(Routine routine)
        {
            if (!routine.Body.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = routine.Body.Current as WaitForSeconds;
            routine.ResumeAt = time + (wait == null ? 0f : wait.seconds);
            return true;
        }

        static void Invoke(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, null);
        }
    }

    /// <summary>
    /// An object in the scene, holding its components.
    /// </summary>
    public sealed class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public string name;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.Add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>
    /// A part attached to a GameObject.
    /// </summary>
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// The position part every GameObject has.
    /// </summary>
    public class Transform : Component
    {
    }

    /// <summary>
    /// A script whose Start and Update the frame loop calls.
    /// </summary>
    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine up to its first yield at once, the rest from the frame loop.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(routine);
        }
    }

    /// <summary>
    /// Makes a coroutine wait the given number of seconds.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Marks a private field that the scene sets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>
    /// The length of the current frame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Prints log messages.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Integer settings kept for the run; a missing key reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    /// <summary>
    /// The player settings, URL opening and the old scene loading call.
    /// </summary>
    public static class Application
    {
        public static string identifier { get; set; }

        public static string companyName { get; set; }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }

    /// <summary>
    /// A Java object on the native side, named by its class and static fields.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        readonly string path;

        internal AndroidJavaObject(string path)
        {
            this.path = path;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(path + "." + fieldName);
        }

        /// <summary>
        /// Prints the call instead of making it.
        /// </summary>
        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("Java: " + path + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A Java class on the native side, found by its full name.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loads scenes by name.
    /// </summary>
    public static class SceneManager
    {
        /// <summary>
        /// Prints the scene's name; the current scene ends at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("LoadScene: " + sceneName);
            Engine.sceneEnding = true;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI image whose fillAmount, kept between 0 and 1, sets how much of it shows.
    /// </summary>
    public class Image : Component
    {
        float fill;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }
}
