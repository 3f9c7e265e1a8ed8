// A plain stand-in for the Unity engine: saved progress, scene loading and the application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Kept in a small file beside the program, so that progress survives a restart.
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(p => $"{p.Key}\t{p.Value}"));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            File.Delete(file);
        }
    }

    public static class Application
    {
        /// <summary>Recorded for the host: there is no window to close here.</summary>
        public static bool QuitCalled { get; internal set; }

        /// <summary>Recorded for the host: there is no browser here.</summary>
        public static string OpenedUrl { get; internal set; }

        public static void Quit()
        {
            QuitCalled = true;
            Console.WriteLine("[quit]");
        }

        public static void OpenURL(string url)
        {
            OpenedUrl = url;
            Console.WriteLine($"[open url] {url}");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active = "Scene";

        /// <summary>The named scene becomes the active one; the objects and coroutines of the one before end.</summary>
        public static void LoadScene(string sceneName)
        {
            Host.Clear();
            active = sceneName;
            Console.WriteLine($"[scene] {sceneName}");
        }

        public static Scene GetActiveScene() => new Scene { name = active };
    }
}
