// Stand-in for the Unity engine's UnityEngine and UnityEngine.UI: only the members that the scripts, the
// example and the tests call. Nothing is drawn; the example does the engine's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the named method, public or private, on each component, as the engine calls Start.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in components)
            {
                // A name that no component defines is skipped silently here. Unity's SendMessage
                // logs an error by default when nothing receives the message.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public record struct Color(float r, float g, float b, float a = 1);

    public static class ColorUtility
    {
        public static string ToHtmlStringRGBA(Color color) =>
            string.Concat(new[] { color.r, color.g, color.b, color.a }.Select(c => ((int)Math.Round(Math.Clamp(c, 0, 1) * 255)).ToString("X2")));

        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = default;
            // This stub accepts only #RRGGBB and #RRGGBBAA. Unity also accepts #RGB, #RGBA and
            // colour names such as red.
            if (!htmlString.StartsWith("#") || (htmlString.Length != 7 && htmlString.Length != 9)
                || !uint.TryParse(htmlString.Substring(1), NumberStyles.AllowHexSpecifier, null, out uint value))
            {
                return false;
            }
            if (htmlString.Length == 7)
            {
                value = value << 8 | 0xFF;
            }
            color = new Color((value >> 24) / 255f, (value >> 16 & 0xFF) / 255f, (value >> 8 & 0xFF) / 255f, (value & 0xFF) / 255f);
            return true;
        }
    }

    public static class PlayerPrefs
    {
        private static readonly string path = Path.Combine(Application.persistentDataPath, "prefs.txt");
        private static readonly Dictionary<string, string> prefs = File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static bool HasKey(string key) => prefs.ContainsKey(key);

        public static string GetString(string key) => prefs.TryGetValue(key, out string value) ? value : "";

        public static void SetString(string key, string value) => prefs[key] = value;

        public static void DeleteAll() => prefs.Clear();

        public static void Save() => File.WriteAllLines(path, prefs.Select(pair => pair.Key + "\t" + pair.Value));
    }

    public static class Application
    {
        /// <summary>
        /// Unity returns a per-user platform folder. This stub uses a data folder beside the
        /// program and creates it on each read.
        /// </summary>
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "data")).FullName;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1);
    }
}
