// Stand-in for the game engine (not the engine itself): scenes, platform, time, input and saved
// values.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer, Android }

    public enum KeyCode { Escape }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>A desktop value unless the host sets Android.</summary>
        public static RuntimePlatform platform { get; set; }

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.levelToLoad = index;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>The frame's time times the time scale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static bool mouseDown;
        internal static KeyCode? keyUp;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keyUp == key;
        }
    }

    /// <summary>Saved values, kept in memory.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
