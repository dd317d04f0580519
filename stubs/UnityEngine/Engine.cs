// Stand-in for the Unity engine's player loop, scene loading and services (Application, PlayerPrefs,
// Resources, SystemInfo, Time): the scenes are built in code by the host that registers them in
// Engine.Scenes; preferences are kept in memory for the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The host's side of the engine: the scenes it can load, and the frames it runs.
    public static class Engine
    {
        public static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)>();
        public static readonly List<GameObject> Roots = new List<GameObject>();
        public static bool Quitting;
        internal static int? pending;

        // Every object of the loaded scene, each root followed by its children.
        public static IEnumerable<GameObject> Objects() => Roots.ToList().SelectMany(Subtree);
        static IEnumerable<GameObject> Subtree(GameObject o) => new[] { o }.Concat(o.transform.children.ToList().SelectMany(c => Subtree(c.gameObject)));
        static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> objects) => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Start for behaviours not yet started, then FixedUpdate, then Update; a level load asked for takes effect after.
        public static void Frame()
        {
            var behaviours = Behaviours(Objects());
            foreach (var b in behaviours)
                if (b.live && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours) if (b.live && b.started) Call(b, "FixedUpdate");
            foreach (var b in behaviours) if (b.live && b.started) Call(b, "Update");
            Time.time += Time.deltaTime;
            Flush();
        }

        // Unloads the scene and builds the one that LoadLevel asked for.
        public static void Flush()
        {
            if (pending == null) return;
            int index = pending.Value;
            Unload();
            Application.loadedLevel = index;
            Application.loadedLevelName = Scenes[index].name;
            Console.WriteLine($"[scene {index} {Scenes[index].name}]");
            Scenes[index].build();
            foreach (var root in Roots.ToList()) Refresh(root);
        }

        public static void Unload()
        {
            pending = null;
            foreach (var root in Roots.ToList()) Refresh(root, true);
            Roots.Clear();
        }

        // Brings each behaviour below the object in line with its activity: Awake and OnEnable, or OnDisable (and OnDestroy when unloaded).
        internal static void Refresh(GameObject o, bool unload = false)
        {
            foreach (var b in Behaviours(Subtree(o)))
            {
                bool on = !unload && b.gameObject.activeInHierarchy;
                if (on && !b.awake) { b.awake = true; Call(b, "Awake"); }
                if (b.awake && on != b.live) { b.live = on; Call(b, on ? "OnEnable" : "OnDisable"); }
                if (unload && b.awake) Call(b, "OnDestroy");
            }
        }

        // Calls the behaviour's method of that name, the value converted to its parameter; an exception is printed, as the engine logs it.
        internal static bool Call(MonoBehaviour b, string method, object value = null)
        {
            var found = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == method && m.GetParameters().Length <= 1)
                .OrderBy(m => m.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
            if (found == null) return false;
            try
            {
                var parameters = found.GetParameters();
                found.Invoke(b, parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine($"{error.GetType().Name} in {b.GetType().Name}.{method}: {error.Message}");
            }
            return true;
        }
    }

    // This machine stands for the device.
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(int index) => Engine.pending = index;
        public static void LoadLevelAsync(string name) => Engine.pending = Engine.Scenes.FindIndex(s => s.name == name);
        public static void OpenURL(string url) => Console.WriteLine("[open url] " + url);

        public static void Quit()
        {
            Console.WriteLine("[quit]");
            Engine.Quitting = true;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue) => prefs.TryGetValue(key, out var value) && value is T found ? found : defaultValue;
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        // The host's side: a prefab built in code is taken out of the scene and kept under its name.
        public static void Add(string path, GameObject asset)
        {
            Engine.Roots.Remove(asset);
            assets[path] = asset;
        }

        public static Object Load(string path, Type systemTypeInstance) => assets.TryGetValue(path, out var asset) ? asset : null;
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime = 0.02f;
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }
}
