// Stand-in for Unity's engine services: the log, the application, saved preferences, randomness
// and input. The host program sets the platform, the identifier and the key pressed each frame.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    public enum LogType
    {
        Log
    }

    public enum RuntimePlatform
    {
        LinuxEditor,
        Android
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeFieldAttribute : Attribute
    {
    }

    public static class Debug
    {
        /// <summary>
        /// Writes one line to standard output and raises Application.logMessageReceived.
        /// </summary>
        public static void Log(object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(text);
            Application.RaiseLog(text);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static event Action quitting;

        public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;

        public static string identifier = string.Empty;

        internal static void RaiseLog(string text)
        {
            if (logMessageReceived != null)
            {
                logMessageReceived(text, string.Empty, LogType.Log);
            }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Open URL " + url);
        }

        public static void Quit()
        {
            Debug.Log("Quit");
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    /// <summary>
    /// Keeps the saved values in one plain file, PlayerPrefs.txt in the working folder: a line a key,
    /// "key<TAB>i|s<TAB>value". It is read when first used and written by Save.
    /// </summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        private static Dictionary<string, object> values;

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            string[] parts = line.Split('\t', 3);
                            values[parts[0]] = parts[1] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
                        }
                    }
                }
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                lines.Add(pair.Key + "\t" + (pair.Value is int ? "i" : "s") + "\t" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>
        /// As in Unity, the int overload leaves out the upper bound.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class Input
    {
        /// <summary>
        /// The key the host presses for the current frame.
        /// </summary>
        public static KeyCode keyDown = KeyCode.None;

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == keyDown;
        }
    }
}
