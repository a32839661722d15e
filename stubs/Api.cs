// Stand-in for the rest of the Unity engine API the game's scripts call: Time, PlayerPrefs (kept in
// memory), Application and scene loading, Debug, AudioListener and the UI components. Written from
// the callers; it renders and plays nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>Game time of the current frame: the frame's real time scaled by timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

        /// <summary>0 for a key never saved.</summary>
        public static int GetInt(string key)
        {
            object value;
            return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void SetString(string key, string value)
        {
            saved[key] = value;
        }

        public static bool HasKey(string key)
        {
            return saved.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        /// <summary>This machine's, unless the host says it is Android.</summary>
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        /// <summary>Build index of the loaded scene.</summary>
        public static int loadedLevel { get; internal set; }

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            EngineHost.nextScene = name;
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            // A name never set loads nothing, as an unregistered one.
            return EngineHost.asyncLoad = new AsyncOperation { sceneName = name ?? "" };
        }

        /// <summary>There is no browser here: the link is logged.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("open " + url);
        }

        public static void Quit()
        {
            EngineHost.quit = true;
        }
    }

    public class AsyncOperation
    {
        internal string sceneName;
        internal bool isDone;
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string name)
        {
            Application.LoadLevel(name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

// Namespaces the scripts name in a using but call nothing in; each holds one internal placeholder
// so that the namespace exists.
namespace UnityEngine.Advertisements
{
    internal static class Placeholder { }
}

namespace UnityEngine.SocialPlatforms
{
    internal static class Placeholder { }
}

namespace GooglePlayGames
{
    internal static class Placeholder { }
}
