// Stand-in for the Unity player and, behind AndroidJavaClass / AndroidJavaObject, the Android
// activity with its ad, billing, sign-in and store services: hosts these machines lack. It holds
// only the members that the scripts, the example and the tests call. PlayerPrefs are kept in
// memory, scenes are recorded by name or index and not loaded, URLs are printed, and the activity
// prints each call it gets and answers nothing, so no purchase ever comes back paid.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    /// <summary>
    /// Each script stands on a GameObject of its own, named after the script.
    /// </summary>
    public class MonoBehaviour
    {
        public GameObject gameObject { get; }

        public MonoBehaviour()
        {
            gameObject = new GameObject(GetType().Name);
        }

        /// <summary>
        /// Calls the named method, private ones too, the way the player runs Awake, Start and
        /// Update, presses a button and delivers the activity's UnitySendMessage. A script without
        /// the method ignores the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null,
                method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>Not Unity's: lets the host print what is stored.</summary>
        public static IReadOnlyDictionary<string, int> Stored => ints;

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public static class Random
    {
        /// <summary>The max is excluded.</summary>
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Prints the call as the activity gets it; the activity answers nothing.</summary>
        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("activity: " + methodName + "(" + string.Join(", ", args) + ")");
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        /// <summary>Every static field, "currentActivity" among them, stands for the activity.</summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            return new T();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        /// <summary>Empty for a scene loaded by index: the stand-in has no list of built scenes.</summary>
        public string name;

        /// <summary>-1 for a scene loaded by name.</summary>
        public int buildIndex;
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "", buildIndex = 0 };

        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName, buildIndex = -1 };
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            active = new Scene { name = "", buildIndex = sceneBuildIndex };
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}

// Only named by the scripts' using directives.
namespace UnityEngine.EventSystems
{
    internal class Namespace
    {
    }
}

namespace UnityEngine.UI
{
    internal class Namespace
    {
    }
}
