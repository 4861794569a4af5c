// A plain stand-in for Unity (see README.md): time, input, cursor, screen, application, logging,
// layers, player prefs and scene loading. No device behind them: state only, set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double m_Time;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1;

        internal static void Advance(float frameTime)
        {
            unscaledDeltaTime = frameTime;
            deltaTime = frameTime * timeScale;
            m_Time += deltaTime;
        }

        internal static void Reset()
        {
            m_Time = 0;
            deltaTime = unscaledDeltaTime = 0;
            timeScale = 1;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
    }

    /// <summary>The legacy input manager; the host sets the pointer, buttons and keys.</summary>
    public static class Input
    {
        static readonly HashSet<int> Held = new HashSet<int>(), Down = new HashSet<int>();
        static readonly HashSet<KeyCode> HeldKeys = new HashSet<KeyCode>(), DownKeys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        public static bool mousePresent => true;
        public static int touchCount { get; set; }

        public static bool GetMouseButton(int button) => Held.Contains(button);
        public static bool GetMouseButtonDown(int button) => Down.Contains(button);
        public static bool GetKeyDown(KeyCode key) => DownKeys.Contains(key);

        /// <summary>Host side: a press counts as "down" in the next frame; held until released.</summary>
        public static void SetMouseButton(int button, bool held)
        {
            if (held && Held.Add(button)) Down.Add(button);
            if (!held) Held.Remove(button);
        }

        public static void SetKey(KeyCode key, bool held)
        {
            if (held && HeldKeys.Add(key)) DownKeys.Add(key);
            if (!held) HeldKeys.Remove(key);
        }

        internal static void EndFrame()
        {
            Down.Clear();
            DownKeys.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            Held.Clear();
            HeldKeys.Clear();
            mousePosition = Vector3.zero;
            touchCount = 0;
        }
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        /// <summary>The last cursor texture set (null for the system cursor).</summary>
        public static Texture2D current { get; private set; }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => current = texture;

        internal static void Reset()
        {
            visible = true;
            current = null;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class GL
    {
        /// <summary>Nothing is drawn here, so there is nothing to clear.</summary>
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }

    public static class Application
    {
        /// <summary>Whether the program was asked to quit.</summary>
        public static bool quitRequested { get; internal set; }
        public static void Quit() => quitRequested = true;
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public struct LayerMask
    {
        static readonly string[] BuiltIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        /// <summary>Unity's built-in layers; a name the project never defined gives -1.</summary>
        public static int NameToLayer(string layerName) => layerName == null ? -1 : Array.IndexOf(BuiltIn, layerName);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> Ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => Ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Ints[key] = value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static class SceneManager
    {
        /// <summary>Loads at the start of the next frame, as Unity does.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene(Engine.activeScene);
    }
}
