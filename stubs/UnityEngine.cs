// Stand-in for the Unity engine, which cannot run here: only the members that src/GameConfig.cs
// calls, with just enough behaviour for it to run. No scenes, no game loop, nothing drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        // The objects that were asked to survive scene loads.
        public static readonly List<Object> keptOnLoad = new List<Object>();

        public static void DontDestroyOnLoad(Object target)
        {
            keptOnLoad.Add(target);
        }
    }

    public class GameObject : Object
    {
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; } = new GameObject();
    }

    public class AudioSource : Object
    {
        public bool enabled;
    }

    public class Sprite : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    // Keeps the saved ints in memory for the life of the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The name of the scene last asked for; nothing is loaded.
        public static string loadedSceneName;

        public static void LoadScene(string sceneName)
        {
            loadedSceneName = sceneName;
        }
    }
}
