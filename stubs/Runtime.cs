// Stands in for the Unity engine: clock, input, screen, random numbers, logging, application, assets.
using System;
using System.IO;
using System.Text.Json;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// One simulated clock: every frame moves it on by Engine.FrameSeconds.
    /// </summary>
    public static class Time
    {
        public static float realtimeSinceStartup => (float)Engine.time;
    }

    /// <summary>
    /// The pointer and the left button, as the host sets them; down and up hold for one frame.
    /// </summary>
    public static class Input
    {
        internal static bool held;
        static bool wasHeld;
        static bool isHeld;

        public static Vector3 mousePosition { get; internal set; }

        internal static void Reset()
        {
            held = wasHeld = isHeld = false;
            mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f);
        }

        internal static void NextFrame()
        {
            wasHeld = isHeld;
            isHeld = held;
        }

        public static bool GetMouseButton(int button) => button == 0 && isHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && isHeld && !wasHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && !isHeld && wasHeld;
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random(0);

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// The upper bound is excluded, as in Unity's whole-number Range.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    /// <summary>
    /// The log goes to standard error, so standard output stays the host's.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("error: " + exception);
    }

    public static class Application
    {
        public static bool isEditor => false;

        /// <summary>
        /// The folder named by the environment variable PERSISTENT_DATA_PATH, else the working folder.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Environment.CurrentDirectory;
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    /// <summary>
    /// There is no renderer, so there is nothing to clear.
    /// </summary>
    public static class GL
    {
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }

    /// <summary>
    /// Hands on to System.Text.Json, with public fields as Unity serializes them.
    /// </summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj, bool prettyPrint) =>
            JsonSerializer.Serialize(obj, obj.GetType(), new JsonSerializerOptions(options) { WriteIndented = prettyPrint });

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    /// <summary>
    /// Loads the image at Resources/&lt;path&gt;.png beside the program as a sprite named by its path;
    /// null where there is none. The same path gives the same sprite.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) != typeof(Sprite)) return null;
            if (!sprites.TryGetValue(path, out Sprite sprite))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
                sprite = File.Exists(file) ? new Sprite { name = path } : null;
                sprites[path] = sprite;
            }
            return sprite as T;
        }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool enabled = true;
    }

    public class AudioClip : Object { }

    /// <summary>
    /// Plays nothing: each Play is handed to the host through Engine.SoundPlayed.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() => Engine.Played(clip);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);

        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };
    }
}
