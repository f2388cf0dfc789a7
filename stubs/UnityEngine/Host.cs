// Stand-in for the engine's host side (not the engine's code): the Host class that plays the
// engine's part for the example and the tests, and Input, Time, Screen, Application, PlayerPrefs,
// Debug, Resources, GUI and SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageSharp;

namespace UnityEngine
{
    /// <summary>The host's part only: scenes by build index, frames, input for the next frame, reset.</summary>
    public static class Host
    {
        public static readonly List<string> Log = new List<string>();
        public static string OpenedURL { get; internal set; }
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(int buildIndex, string name, Action build) => World.scenes[buildIndex] = (name, build);
        public static void LoadScene(int buildIndex) => World.RequestLoad(buildIndex);
        public static void Frame(float deltaTime = 1f / 60f) => World.Frame(deltaTime);
        public static void Frames(int count, float deltaTime = 1f / 60f) { for (int i = 0; i < count; i++) Frame(deltaTime); }

        /// <summary>The mouse for the next frame, in screen pixels.</summary>
        public static void SetMouse(Vector2 screen, bool down = false, bool held = false, bool up = false)
        {
            Input.next.mouseSet = true;
            Input.next.mouse = screen;
            Input.next.down = down; Input.next.held = held; Input.next.up = up;
        }
        /// <summary>The touches for the next frame; touch 0 also drives the mouse, as on a device.</summary>
        public static void SetTouches(params Touch[] touches) => Input.next.touches = touches;
        public static void KeyDown(KeyCode key) => Input.next.keysDown.Add(key);
        public static void KeyUp(KeyCode key) => Input.next.keysUp.Add(key);
        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
        /// <summary>Takes an object out of the scene as an asset that Instantiate copies.</summary>
        public static GameObject MakePrefab(GameObject g) { World.MakePrefab(g); return g; }
        public static string ResourcesFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>Empties the whole world: objects, scenes, input, clock, prefs, loaded art, logs and the SDK stand-ins.</summary>
        public static void Reset()
        {
            World.Reset();
            Input.next = new Input.State();
            Input.now = new Input.State();
            Time.time = 0; Time.deltaTime = 0; Time.frameCount = 0;
            SetScreen(1280, 720);
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            PlayerPrefs.ints.Clear();
            Resources.cache.Clear();
            GUI.drawn.Clear();
            Random.rng = new System.Random(1);
            Log.Clear();
            OpenedURL = null;
            QuitRequested = false;
            ChartboostSDK.Chartboost.Reset();
            AppLovin.Reset();
            GoogleMobileAds.Api.Video.shown = 0;
            Firebase.Analytics.FirebaseAnalytics.Logged.Clear();
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal sealed class State
        {
            public bool mouseSet, down, held, up;
            public Vector3 mouse;
            public Touch[] touches = new Touch[0];
            public HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        }
        internal static State next = new State(), now = new State();
        static Vector3 previousMouse;

        internal static void BeginFrame()
        {
            previousMouse = now.mouse;
            now = next;
            next = new State { mouse = now.mouse };
            if (!now.mouseSet && now.touches.Length > 0)
            {
                Touch t = now.touches[0];
                now.mouse = t.position;
                now.down = t.phase == TouchPhase.Began;
                now.up = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
                now.held = !now.down && !now.up;
            }
            if (!now.mouseSet && now.touches.Length == 0) now.mouse = previousMouse;
        }
        internal static void EndFrame() => next.mouse = now.mouse;

        public static Vector3 mousePosition => now.mouse;
        public static bool GetMouseButtonDown(int button) => button == 0 && now.down;
        public static bool GetMouseButtonUp(int button) => button == 0 && now.up;
        public static bool GetMouseButton(int button) => button == 0 && (now.down || now.held);
        public static int touchCount => now.touches.Length;
        public static Touch GetTouch(int index) => now.touches[index];
        public static Touch[] touches => (Touch[])now.touches.Clone();
        public static bool GetKeyDown(KeyCode key) => now.keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => now.keysUp.Contains(key);
        /// <summary>"Mouse X" and "Mouse Y": how far the pointer moved since the last frame.</summary>
        public static float GetAxis(string axisName) =>
            axisName == "Mouse X" ? now.mouse.x - previousMouse.x : axisName == "Mouse Y" ? now.mouse.y - previousMouse.y : 0f;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class Application
    {
        public static void Quit() => Host.QuitRequested = true;
        public static void OpenURL(string url) => Host.OpenedURL = url;
        public static void LoadLevel(int index) => World.RequestLoad(index);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log.Add(message?.ToString() ?? "Null");
    }

    public static class Resources
    {
        /// <summary>The assets loaded so far, by type and path, so that a path gives the same asset each time.</summary>
        internal static readonly Dictionary<(Type, string), Object> cache = new Dictionary<(Type, string), Object>();

        /// <summary>
        /// A sprite reads the PNG at that path under the game's Resources folder; a clip stands for
        /// the WAV there and is named after it. Null where there is no file.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (!cache.TryGetValue((typeof(T), path), out Object asset))
            {
                asset = typeof(T) == typeof(Sprite) ? LoadSprite(path) : typeof(T) == typeof(AudioClip) ? LoadClip(path) : null;
                if (asset != null) cache[(typeof(T), path)] = asset;
            }
            return asset as T;
        }

        static AudioClip LoadClip(string path) =>
            File.Exists(Path.Combine(Host.ResourcesFolder, path + ".wav")) ? new AudioClip { name = Path.GetFileName(path) } : null;

        static Sprite LoadSprite(string path)
        {
            string file = Path.Combine(Host.ResourcesFolder, path + ".png");
            if (!File.Exists(file)) return null;
            ImageResult img = ImageResult.FromMemory(File.ReadAllBytes(file), ColorComponents.RedGreenBlueAlpha);
            string name = Path.GetFileName(path);
            var tex = new Texture2D(img.Width, img.Height) { name = name };
            var px = new Color[img.Width * img.Height];
            for (int y = 0; y < img.Height; y++)
                for (int x = 0; x < img.Width; x++)
                {
                    int i = ((img.Height - 1 - y) * img.Width + x) * 4;
                    px[y * img.Width + x] = new Color(img.Data[i] / 255f, img.Data[i + 1] / 255f, img.Data[i + 2] / 255f, img.Data[i + 3] / 255f);
                }
            tex.SetPixels(px);
            Sprite sprite = Sprite.Create(tex, new Rect(0, 0, img.Width, img.Height), new Vector2(0.5f, 0.5f), 100f);
            sprite.name = name;
            return sprite;
        }
    }

    /// <summary>Immediate-mode drawing: nothing is drawn; the frame's draws are kept for reading back.</summary>
    public static class GUI
    {
        /// <summary>Set back to white before each OnGUI call, as the engine does.</summary>
        public static Color color { get; set; } = Color.white;
        /// <summary>Stand-in read-back: what the last frame's OnGUI calls drew.</summary>
        public static readonly List<(Texture texture, Rect position, Color color)> drawn = new List<(Texture, Rect, Color)>();
        public static void DrawTexture(Rect position, Texture image) => drawn.Add((image, position, color));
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
        public static void LoadScene(int sceneBuildIndex) => World.RequestLoad(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { name = World.activeName };
    }
}

namespace UnityEngine.EventSystems { internal static class Namespace { } }
namespace UnityEngine.SocialPlatforms { internal static class Namespace { } }
namespace UnityEngine.SocialPlatforms.GameCenter { internal static class Namespace { } }
