// Stand-in for Unity's services: Debug (prints), Application (OpenURL prints, Quit ends the host),
// systemLanguage (SYSTEM_LANGUAGE), PlayerPrefs (a text file, PLAYERPREFS_FILE), Resources (blank assets from the Resources folder
// beside the program), the asset types, Animator and the serialization attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class Sprite : Object { }
    public class Material : Object { }
    public class AudioClip : Object { }
    public class Camera : Behaviour { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>
        /// Only stores the flag: no state machine or animation reacts to it, unlike Unity's
        /// Animator.
        /// </summary>
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
    }

    public static class Debug
    {
        /// <summary>
        /// Fixed at true here, while Unity reports false in a release player build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// The context is ignored, while Unity uses it to point at the object in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        // Drawing belongs to the editor's renderer: nothing is drawn.
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { }
    }

    /// <summary>
    /// Unity's enum lists many more languages; only these two exist here.
    /// </summary>
    public enum SystemLanguage { English, Russian }

    public static class Application
    {
        // SYSTEM_LANGUAGE: Russian or English (the default).
        public static SystemLanguage systemLanguage
        {
            get { return Environment.GetEnvironmentVariable("SYSTEM_LANGUAGE") == "Russian" ? SystemLanguage.Russian : SystemLanguage.English; }
        }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.quitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> sValues;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
        }

        // One "key=value" a line; ints and floats as invariant numbers.
        static Dictionary<string, string> Values
        {
            get
            {
                if (sValues == null)
                {
                    sValues = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                        foreach (string line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
                            sValues[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return sValues;
            }
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetString(string key, string value) { Values[key] = value; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static string GetString(string key) { return HasKey(key) ? Values[key] : ""; }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return HasKey(key) && int.TryParse(Values[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            float v;
            return HasKey(key) && float.TryParse(Values[key], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        static T Blank<T>(string file) where T : Object
        {
            T asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = Path.GetFileNameWithoutExtension(file);
            GameObject go = asset as GameObject;
            if (go != null) { go.isAsset = true; Engine.Unregister(go); }
            return asset;
        }

        static string FileAt(string path)
        {
            string dir = Path.GetDirectoryName(Path.Combine(Root, path));
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault();
        }

        // A blank asset named after the file when the Resources folder holds one at that path.
        public static T Load<T>(string path) where T : Object
        {
            // Any file with that name counts, whatever its extension, and comes back as a T,
            // unlike Unity, which gives null when the asset there is not of type T.
            string file = FileAt(path);
            return file == null ? null : Blank<T>(file);
        }

        // One blank asset per file of that folder, or the one file.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, path);
            if (Directory.Exists(dir)) return Directory.GetFiles(dir).OrderBy(f => f).Select(f => Blank<T>(f)).ToArray();
            string file = FileAt(path);
            return file == null ? new T[0] : new[] { Blank<T>(file) };
        }
    }
}
