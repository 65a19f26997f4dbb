// Stand-in for the Unity engine (UnityEngine.dll): saves, assets, the application, time, input and
// the device. What the device is asked to do (URL, movie, resolution, level) is kept for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue) { return saved.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { saved[key] = value; }
        public static void SetFloat(string key, float value) { saved[key] = value; }
        public static void SetString(string key, string value) { saved[key] = value; }
        public static void DeleteAll() { saved.Clear(); }
    }

    /// <summary>Assets by path; none of them is in the scene.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path) { return assets.TryGetValue(path, out Object o) ? o : null; }

        public static Object Load(string path, Type type) { Object o = Load(path); return type.IsInstanceOfType(o) ? o : null; }

        public static void UnloadUnusedAssets() { }

        /// <summary>Host side: puts an asset at a path; a GameObject leaves the scene and becomes a prefab.</summary>
        public static void Put(string path, Object asset)
        {
            (asset as GameObject)?.Walk(g => Player.scene.Remove(g));
            assets[path] = asset;
        }
    }

    public static class Application
    {
        static readonly List<string> levels = new List<string>();
        public static string loadedLevelName { get; private set; }
        public static int loadedLevel { get { return levels.IndexOf(loadedLevelName); } }
        public static int targetFrameRate;
        public static bool isEditor;
        /// <summary>Host side: the last address opened, whether Quit was called, how many levels were loaded.</summary>
        public static string openedURL { get; private set; }
        public static bool quit { get; private set; }
        public static int levelLoads { get; private set; }

        /// <summary>Destroys every scene object that DontDestroyOnLoad did not mark; the host then builds the level.</summary>
        public static void LoadLevel(string name)
        {
            if (!levels.Contains(name)) levels.Add(name);
            loadedLevelName = name;
            levelLoads++;
            foreach (GameObject g in Player.scene.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList()) Object.Remove(g);
        }

        public static void LoadLevel(int index) { LoadLevel(levels[index]); }
        public static void OpenURL(string url) { openedURL = url; }
        public static void Quit() { quit = true; }

        internal static void Clear()
        {
            levels.Clear();
            loadedLevelName = openedURL = null;
            quit = isEditor = false;
            targetFrameRate = -1;
            levelLoads = 0;
        }
    }

    public static class Time
    {
        internal static double now;
        internal static int frameCount;
        public static float timeScale = 1;
        public static float deltaTime { get { return Player.FrameTime * timeScale; } }
    }

    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
        public static bool fullScreen { get; internal set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    /// <summary>The device; the host sets its memory.</summary>
    public static class SystemInfo
    {
        public static int systemMemorySize = 2048;
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string deviceModel { get { return "Stand-in device"; } }
        public static string deviceName { get { return Environment.MachineName; } }
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
    }

    public enum FullScreenMovieControlMode { Hidden = 3 }

    public static class Handheld
    {
        /// <summary>Host side: the movie last played.</summary>
        public static string movie { get; internal set; }

        public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { movie = path; }
    }

    public static class Debug
    {
        /// <summary>Unity writes this to the player's log file, which the stand-in does not keep.</summary>
        public static void Log(object message) { }
    }

    /// <summary>The mouse; the host moves it and presses through Player.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool held;
        internal static int downFrame;

        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && Time.frameCount == downFrame; }
    }

    /// <summary>Screen point = world point less the camera's position (one unit a pixel); nothing is drawn.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Player.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) { return position + transform.position; }
        public Vector3 WorldToScreenPoint(Vector3 position) { return position - transform.position; }
    }

    public class Collider2D : Behaviour
    {
        /// <summary>The box about the object's position that a ray hits.</summary>
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (GameObject g in Player.scene.Where(g => g.activeInHierarchy))
            {
                Collider2D c = g.GetComponent<Collider2D>();
                Vector3 p = g.transform.position;
                if (c && c.enabled && Math.Abs(origin.x - p.x) <= c.size.x / 2 && Math.Abs(origin.y - p.y) <= c.size.y / 2)
                    return new RaycastHit2D { collider = c };
            }
            return new RaycastHit2D();
        }
    }

    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public class ExecuteInEditMode : Attribute { }
    public class SerializeField : Attribute { }
}

// Named by FPS_Script's using lines; nothing in them is used.
namespace UnityEngine.SceneManagement { class Namespace { } }
namespace UnityEngine.SocialPlatforms { class Namespace { } }
