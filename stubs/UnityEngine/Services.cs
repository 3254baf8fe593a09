// Stand-in for Unity's Time, Input, PlayerPrefs, Debug, Application and Resources.
// Not the real engine: the host sets the input of each frame, PlayerPrefs live in a file, and
// Resources serves the prefabs the host registered and the files under dataPath/Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1f;

        internal static void BeginFrame(float frameTime)
        {
            frameCount++;
            deltaTime = frameTime * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            deltaTime = 0f;
            time = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    /// <summary>
    /// What the host set for the coming frame; downs and ups last one frame, held keys and axes
    /// until changed.
    /// </summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
        private static readonly HashSet<int> s_buttonsDown = new HashSet<int>();
        private static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();

        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return s_buttonsDown.Contains(button); }

        public static float GetAxis(string axisName)
        {
            // An axis name that was never set gives 0 here, while Unity throws an
            // ArgumentException for an axis its Input Manager does not define.
            return s_axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static void PressKey(KeyCode key)
        {
            s_down.Add(key);
            s_held.Add(key);
        }

        public static void ReleaseKey(KeyCode key)
        {
            s_held.Remove(key);
            s_up.Add(key);
        }

        public static void PressMouseButton(int button, Vector3 position)
        {
            mousePosition = position;
            s_buttonsDown.Add(button);
        }

        public static void SetAxis(string axisName, float value)
        {
            s_axes[axisName] = value;
        }

        internal static void EndFrame()
        {
            s_down.Clear();
            s_up.Clear();
            s_buttonsDown.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            s_held.Clear();
            s_axes.Clear();
            mousePosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Kept in the file at FilePath (memory only while it is null), written on every change.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> s_strings;
        private static Dictionary<string, int> s_ints;
        private static string s_filePath;

        public static string FilePath
        {
            get { return s_filePath; }
            set
            {
                s_filePath = value;
                s_strings = null;
            }
        }

        private class Stored
        {
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
        }

        private static void Load()
        {
            if (s_strings != null)
            {
                return;
            }
            Stored stored = s_filePath != null && File.Exists(s_filePath) ? JsonSerializer.Deserialize<Stored>(File.ReadAllText(s_filePath)) : new Stored();
            s_strings = stored.strings;
            s_ints = stored.ints;
        }

        private static void Save()
        {
            if (s_filePath != null)
            {
                File.WriteAllText(s_filePath, JsonSerializer.Serialize(new Stored { strings = s_strings, ints = s_ints }));
            }
        }

        public static bool HasKey(string key)
        {
            Load();
            return s_strings.ContainsKey(key) || s_ints.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            Load();
            return s_ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Load();
            s_ints[key] = value;
            // Each set rewrites the whole file at once, whereas Unity keeps changes in memory
            // until PlayerPrefs.Save is called or the application quits.
            Save();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            Load();
            return s_strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Load();
            s_strings[key] = value;
            Save();
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Application.Post(message + "", LogType.Log); }
        public static void LogError(object message) { Application.Post(message + "", LogType.Error); }

        public static void LogException(Exception exception)
        {
            Application.Post(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? "");
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event Action quitting;

        /// <summary>
        /// The folder holding Resources/; the host sets it.
        /// </summary>
        public static string dataPath = ".";

        internal static void Post(string message, LogType type, string stackTrace = "")
        {
            logMessageReceived?.Invoke(message, stackTrace, type);
        }

        public static void Quit()
        {
            // Quit only raises the quitting event here and the process keeps running, while a
            // Unity player shuts down after it.
            quitting?.Invoke();
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_bytes;

        public TextAsset(byte[] bytes)
        {
            m_bytes = bytes;
        }

        public byte[] bytes
        {
            get { return m_bytes; }
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Func<GameObject>> s_builders = new Dictionary<string, Func<GameObject>>();
        private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

        /// <summary>
        /// The host's prefab for a path: built (outside the scene) on its first load.
        /// </summary>
        public static void AddPrefab(string path, Func<GameObject> build)
        {
            s_builders[path] = build;
        }

        internal static void Reset()
        {
            s_builders.Clear();
            s_loaded.Clear();
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        /// <summary>
        /// A registered prefab, else a file under dataPath/Resources (path without extension) as
        /// a TextAsset; a sprite or sound no file gives is a blank placeholder named by its path.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (s_loaded.TryGetValue(path, out Object loaded) && loaded != null)
            {
                return loaded;
            }
            if (s_builders.TryGetValue(path, out Func<GameObject> build))
            {
                GameObject prefab = EngineLoop.BuildAsset(build);
                prefab.name = Path.GetFileName(path);
                s_loaded[path] = prefab;
                return prefab;
            }
            string folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path) ?? "");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
                {
                    if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(path))
                    {
                        return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                    }
                }
            }
            // Unity's Resources.Load gives null when nothing exists at the path; this stub hands
            // back an empty Sprite or AudioClip instead.
            if (systemTypeInstance == typeof(Sprite))
            {
                return new Sprite { name = path };
            }
            if (systemTypeInstance == typeof(AudioClip))
            {
                return new AudioClip { name = path };
            }
            return null;
        }
    }
}
