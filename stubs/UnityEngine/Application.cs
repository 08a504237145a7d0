// Plain stand-in for the Unity engine, not Unity's code: the application, its log and its saved preferences.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get { return SceneManager.current; } }
        public static void LoadLevel(int index) { SceneManager.pending = index; }
        public static void LoadLevel(string name) { SceneManager.pending = SceneManager.IndexOf(name); }
        /// <summary>
        /// This stub only prints the link, where Unity opens it in a browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
        public static event Action quitting;
        public static void Quit()
        {
            // This stub prints and raises quitting but leaves the process running, unlike a Unity
            // build, which closes.
            Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }
    }

    /// <summary>Writes to Player.log in the working folder, as a built game does.</summary>
    public static class Debug
    {
        public const string LogFile = "Player.log";
        public static void Log(object message) { File.AppendAllText(LogFile, message + Environment.NewLine); }
        public static void LogException(Exception exception)
        {
            Log(exception);
            Console.Error.WriteLine(exception.GetType().Name + ": " + exception.Message);
        }
    }

    /// <summary>Kept in PlayerPrefs.txt in the working folder, so progress lasts between runs.</summary>
    public static class PlayerPrefs
    {
        const string PrefsFile = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(PrefsFile))
                    foreach (var parts in File.ReadAllLines(PrefsFile).Select(l => l.Split('\t')))
                        values[parts[0]] = parts[1] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)float.Parse(parts[2], CultureInfo.InvariantCulture);
                return values;
            }
        }

        static void Set(string key, object value)
        {
            if (Values.TryGetValue(key, out var old) && old.Equals(value)) return;
            values[key] = value;
            File.WriteAllLines(PrefsFile, values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "f") + "\t" + ((IFormattable)p.Value).ToString(null, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
            File.Delete(PrefsFile);
        }
    }
}
