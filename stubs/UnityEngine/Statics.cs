// Stand-in for the Unity engine (not Unity): time, input, screen, saved values, levels, logging
// and ray casts, as the scripts call them. The host (Host) drives them frame by frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public const float frameTime = 1 / 30f;
        internal static double clock;

        public static float timeScale = 1;
        /// <summary>
        /// Always a thirtieth of a second times timeScale, while Unity measures the real time the
        /// last frame took.
        /// </summary>
        public static float deltaTime => frameTime * timeScale;
        public static float time => (float)clock;
    }

    public enum KeyCode { DownArrow, RightShift, LeftShift, JoystickButton2 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pendingDown = new HashSet<KeyCode>(), pendingUp = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static Vector3 acceleration { get; internal set; }
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;

        /// <summary>
        /// The new size applies at once and fullscreen is ignored; Unity applies the change only
        /// when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class QualitySettings
    {
        public static float shadowDistance = 150;
    }

    // Kept in memory; the start saves them to a file between runs.
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Host.pendingLevel = name;
        public static void LoadLevelAsync(string name) => Host.pendingLevel = name;
        /// <summary>
        /// Only writes the address to the log, where Unity would open it.
        /// </summary>
        public static void OpenURL(string url) => Host.Write("open URL: " + url);
        // Every level is local, so it is always fully streamed.
        public static float GetStreamProgressForLevel(int levelIndex) => 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Write("" + message);
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        // The nearest enabled collider of an active object whose layer is in the mask.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            Vector3 dir = direction.normalized;
            foreach (Collider c in Host.Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float? d = c.Ray(origin, dir);
                if (d <= maxDistance && d < hitInfo.distance)
                    hitInfo = new RaycastHit { point = origin + dir * d.Value, collider = c, distance = d.Value };
            }
            return hitInfo.collider != null;
        }
    }
}
