// Stand-in for the Unity engine (not Unity's code): time, input, screen, camera, application,
// coroutine waits, resources, JSON, remote settings and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public int fingerId;
        public TouchPhase phase;
    }

    /// <summary>Mouse position, button 0 and wheel, set by the host; there are no touches.</summary>
    public static class Input
    {
        static bool pressed, pressedLastFrame;
        static float scrollWheel;
        public static Vector3 mousePosition { get; private set; }
        public static bool touchSupported => false;
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentException("Index out of bounds.");
        /// <summary>
        /// Only button 0 can read as pressed here; Unity also reports the right and middle buttons
        /// (1 and 2).
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && pressed;
        public static bool GetMouseButtonDown(int button) => button == 0 && pressed && !pressedLastFrame;
        /// <summary>
        /// Any axis name other than "Mouse ScrollWheel" gives 0 here, where Unity throws an
        /// ArgumentException for an axis not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0f;
        internal static void Set(Vector3 position, bool down) { mousePosition = position; pressed = down; }
        internal static void Scroll(float amount) { scrollWheel = amount; }
        internal static void EndFrame() { pressedLastFrame = pressed; scrollWheel = 0f; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1366;
        public static int height { get; private set; } = 768;
        public static bool fullScreen { get; set; } = true;
        /// <summary>
        /// The new size takes effect at once here; Unity applies a resolution change only once the
        /// current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, WebGLPlayer, Android, IPhonePlayer }

    public static class Application
    {
        public static event Action lowMemory;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        /// <summary>The folder named by PROGRAM_DATA, else ~/.program; made when missing.</summary>
        public static string persistentDataPath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("PROGRAM_DATA");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".program");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>
        /// Nothing closes here: the flag only tells the host loop to stop, where Unity's player
        /// would quit.
        /// </summary>
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class SystemInfo
    {
        public static int systemMemorySize => 8192;
    }

    public enum CursorMode { Auto, ForceSoftware }

    /// <summary>The cursor is the host's: setting it changes nothing here.</summary>
    public static class Cursor
    {
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForFixedUpdate : YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal float resumeAt;
        internal int frame;
        internal bool done;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        public bool allowSceneActivation { get; set; } = true;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    /// <summary>Reads a local file:// address at once; a missing file gives no texture and "".</summary>
    public class WWW : IDisposable
    {
        public string text { get; } = "";
        public Texture2D texture { get; }
        public bool isDone => true;

        public WWW(string url)
        {
            var path = url.StartsWith("file://") ? url.Substring(7) : url;
            if (!File.Exists(path)) return;
            text = File.ReadAllText(path);
            var ext = Path.GetExtension(path).ToLowerInvariant();
            // The texture is a blank 2x2 with none of the file's pixels, unlike Unity's WWW, which
            // decodes the image.
            if (ext == ".jpg" || ext == ".png") texture = new Texture2D(2, 2);
        }

        public void Dispose() { }
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.LoadResource(path);
        public static T Load<T>(string path) where T : Object => Engine.LoadResource(path) as T;
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1 };
    }

    public class AssetBundle : Object
    {
        /// <summary>
        /// Always null, so every bundle load fails here; Unity gives null only when the file can't
        /// be loaded.
        /// </summary>
        public static AssetBundle LoadFromFile(string path) => null;
        public T LoadAsset<T>(string name) where T : Object => null;
    }

    /// <summary>JSON of an object's public fields.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// Public properties are written too and private [SerializeField] fields are left out,
        /// unlike Unity's JsonUtility, which goes by serializable fields only.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json)
        {
            try { return JsonSerializer.Deserialize<T>(json, options); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message); }
        }
    }

    /// <summary>
    /// Stands in for Unity's remote config service: key=value lines of remote-settings.txt in
    /// persistentDataPath.
    /// </summary>
    public static class RemoteSettings
    {
        public static string GetString(string key, string defaultValue = "")
        {
            var file = Path.Combine(Application.persistentDataPath, "remote-settings.txt");
            if (!File.Exists(file)) return defaultValue;
            foreach (var line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim() == key) return line.Substring(eq + 1).Trim();
            }
            return defaultValue;
        }
    }

    /// <summary>The one orthographic camera: world units to screen pixels and back.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>
        /// The Camera component's own enabled flag is not checked, where Unity's Camera.main takes
        /// only an enabled camera.
        /// </summary>
        public static Camera main =>
            Engine.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
                .Select(g => g.components.OfType<Camera>().FirstOrDefault()).FirstOrDefault(c => c != null);

        float UnitsPerPixel => 2f * orthographicSize / pixelHeight;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - pixelWidth / 2f) * UnitsPerPixel, c.y + (p.y - pixelHeight / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + pixelWidth / 2f, (p.y - c.y) / UnitsPerPixel + pixelHeight / 2f, p.z - c.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z);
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
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadSceneAsync(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
    }
}
