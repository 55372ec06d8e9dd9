// Stand-in for the Unity engine's services: Debug, Time, Random, Input, Application, PlayerPrefs,
// JsonUtility, Resources and the asset types it serves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            EngineLoop.Log(message == null ? "Null" : message.ToString());
        }
    }

    public static class Time
    {
        public static float time { get { return EngineLoop.frame * EngineLoop.FrameTime; } }

        /// <summary>
        /// This is the simulated frame clock, not wall-clock time as in Unity, so UIManager's
        /// two-second tip hides after 100 frames.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
        }
    }

    public enum KeyCode { None, Space, Escape, A, D, G, S, W, UpArrow, DownArrow, LeftArrow, RightArrow }

    /// <summary>What the host set for this one frame: key presses and a left click.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool mouse;

        public static Vector3 mousePosition { get; internal set; }

        public static bool anyKey { get { return keys.Count > 0 || mouse; } }

        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

        /// <summary>
        /// Buttons other than 0 always read false, unlike Unity, which also reports right and
        /// middle clicks.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouse; }

        internal static void Clear()
        {
            keys.Clear();
            mouse = false;
        }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform { get { return EngineLoop.Platform; } }

        /// <summary>The version the save key (PlayerAccountVer1_4) names.</summary>
        public static string version { get { return "1.4"; } }

        /// <summary>The folder that holds Resources, as the Editor's Assets folder does: the build output.</summary>
        public static string dataPath { get { return Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory); } }

        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(string name)
        {
            // Only records the name, unlike Unity, which loads the scene itself.
            EngineLoop.RequestedScene = name;
        }
    }

    /// <summary>Strings kept in a JSON file whose path the host sets.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();
        static string path;

        internal static void Open(string file)
        {
            path = file;
            values = File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
                : new Dictionary<string, string>();
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            // Each set writes the file at once, whereas Unity writes to disk on PlayerPrefs.Save
            // or on quit.
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Save()
        {
            if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(values, JsonUtility.options));
        }
    }

    /// <summary>Public fields to and from JSON; a null string is written as "", as Unity does.</summary>
    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json also writes and reads public properties, which Unity's JsonUtility
        /// leaves out.
        /// </summary>
        internal static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            Converters = { new EmptyString() },
        };

        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }

        sealed class EmptyString : JsonConverter<string>
        {
            public override bool HandleNull { get { return true; } }

            public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions o)
            {
                return reader.TokenType == JsonTokenType.Null ? string.Empty : reader.GetString();
            }

            public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions o)
            {
                writer.WriteStringValue(value ?? string.Empty);
            }
        }
    }

    /// <summary>Files under Resources (copied beside the program); art with no file is a blank
    /// placeholder named after the path's last part, and the host can register prefabs.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject) && EngineLoop.prefabs.TryGetValue(path, out GameObject prefab)) return (T)(Object)prefab;
            string key = typeof(T).Name + ":" + path;
            if (loaded.TryGetValue(key, out Object asset) && asset) return (T)asset;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (typeof(T) == typeof(TextAsset))
            {
                string dir = Path.Combine(Folder, Path.GetDirectoryName(path) ?? string.Empty);
                string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*") : new string[0];
                if (files.Length == 0) return null;
                asset = new TextAsset(File.ReadAllText(files[0]));
            }
            else if (typeof(T) == typeof(GameObject))
            {
                // A prefab path with nothing registered yields a placeholder object carrying a
                // SpriteRenderer and a Collider, and any other asset type yields an empty
                // instance, unlike Unity, which returns null for a missing asset.
                var go = new GameObject(name, false);
                go.limbo = false;
                go.isAsset = true;
                go.AddComponent<SpriteRenderer>();
                go.AddComponent<Collider>();
                asset = go;
            }
            else
            {
                asset = (Object)Activator.CreateInstance(typeof(T));
            }
            asset.name = name;
            loaded[key] = asset;
            return (T)asset;
        }

        /// <summary>One asset per file in the folder, named after the file.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Folder, path);
            var list = new List<T>();
            if (Directory.Exists(dir))
            {
                string[] files = Directory.GetFiles(dir);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files) list.Add(Load<T>(path + "/" + Path.GetFileNameWithoutExtension(file)));
            }
            return list.ToArray();
        }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text) { this.text = text; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class RuntimeAnimatorController : Object { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>A scene loading in the background: progress rises to 0.9 over frames, and the
    /// scene opens once allowSceneActivation is true.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal readonly string scene;

        public float progress { get; private set; }

        public bool allowSceneActivation { get; set; }

        internal AsyncOperation(string scene)
        {
            this.scene = scene;
            allowSceneActivation = true;
            EngineLoop.loads.Add(this);
        }

        internal void Advance()
        {
            progress = Math.Min(0.9f, progress + 0.1f);
            if (progress >= 0.9f && allowSceneActivation)
            {
                progress = 1f;
                EngineLoop.loads.Remove(this);
                EngineLoop.RequestedScene = scene;
            }
        }
    }
}
