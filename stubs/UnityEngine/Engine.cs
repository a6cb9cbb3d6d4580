// Stand-in for the Unity engine's host side (frames, level loading, time, input, saved prefs): not
// Unity. The class Engine is for the player, which does what Unity's host would. See README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static int pending = -1;
        internal static KeyCode? key;
        internal static string click;

        public static IReadOnlyList<GameObject> Objects => objects;
        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        public static void PressKey(KeyCode k) => key = k;
        public static void ClickGui(string text) => click = text;

        public static void Quit()
        {
            // Only calls OnApplicationQuit. Unity writes PlayerPrefs to disk on quit, but here
            // nothing is saved unless a script calls Save.
            foreach (var script in Scripts()) script.Call("OnApplicationQuit");
        }

        public static void Frame()
        {
            // Every frame is a fixed 0.02 s scaled by timeScale, where Unity measures the real
            // time since the last frame.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.scaledTime += Time.deltaTime;
            foreach (var script in Scripts())
                if (!script.started && Live(script)) { script.started = true; script.Call("Start"); }
            foreach (var script in Scripts())
                if (script.started && Live(script)) script.Call("Update");
            foreach (var script in Scripts())
                foreach (var r in script.routines.ToList())
                    if (Time.scaledTime >= r.wake - 1e-4 && script.routines.Contains(r) && !script.Step(r)) script.routines.Remove(r);
            foreach (var script in Scripts())
                if (script.started && Live(script)) script.Call("OnGUI");
            key = null;
            click = null;
            if (pending >= 0) Load();
        }

        static void Load()
        {
            var index = pending;
            pending = -1;
            foreach (var script in Scripts()) script.routines.Clear();
            foreach (var script in Scripts()) script.Call("OnDestroy");
            objects = new List<GameObject>();
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].name;
            Console.WriteLine("scene: " + scenes[index].name);
            scenes[index].build();
        }

        static List<MonoBehaviour> Scripts() => objects.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        static bool Live(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

        internal static void EndCoroutinesOfInactive()
        {
            foreach (var script in Scripts())
                if (!script.gameObject.activeInHierarchy) script.routines.Clear();
        }

        internal static void LogException(Exception e) => Debug.LogError(e.GetType().Name + ": " + e.Message);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        internal static double scaledTime;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("error: " + message);
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
    }

    public static class GUI
    {
        /// <summary>
        /// The Rect is ignored. A button counts as pressed when its label matches the text given to
        /// ClickGui, and only the first such button in a frame does.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            if (Engine.click != text) return false;
            Engine.click = null;
            return true;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";

        public static void LoadLevel(string name) => Ask(Engine.scenes.FindIndex(s => s.name == name), name);
        public static void LoadLevel(int index) => Ask(index, index.ToString());
        /// <summary>
        /// Only logs the URL; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("open URL: " + url);

        static void Ask(int index, string level)
        {
            if (index < 0 || index >= Engine.scenes.Count)
                Debug.LogError("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
            else
                Engine.pending = index;
        }
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> All
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                        foreach (var line in File.ReadAllLines(FileName))
                            values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
                }
                return values;
            }
        }

        public static void SetInt(string key, int value) => All[key] = value;
        public static int GetInt(string key) => All.TryGetValue(key, out var value) ? value : 0;
        public static void Save() => File.WriteAllLines(FileName, All.Select(p => p.Key + "=" + p.Value));
        public static void DeleteAll() => All.Clear();
    }
}
