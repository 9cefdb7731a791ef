// Stand-in for the Unity engine's runtime services: Time, Input, Screen, Application, PlayerPrefs,
// Resources, GUI, Physics, Handheld and Debug, as the scripts call them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float time, deltaTime;
        public static int frameCount;
    }

    public enum KeyCode { Escape, LeftShift }

    public enum TouchPhase { Began, Moved, Stationary }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Host.keys_down.Contains(key); }
        public static bool GetKey(KeyCode key) { return Host.keys_held.Contains(key) || Host.keys_down.Contains(key); }
        public static float GetAxis(string axisName) { float v; return Host.axes.TryGetValue(axisName, out v) ? v : 0f; }
        public static int touchCount { get { return Host.touches.Length; } }
        public static Touch[] touches { get { return Host.touches; } }
        public static Touch GetTouch(int index) { return Host.touches[index]; }
        public static Vector3 acceleration { get { return Host.acceleration; } }
    }

    public static class iPhoneInput
    {
        public static Vector3 acceleration { get { return Input.acceleration; } }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// These sizes are fixed here, unlike Unity, which reports the current screen size.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
        public static int sleepTimeout;
        public static bool lockCursor;
    }

    public static class Application
    {
        public static int loadedLevel { get { return Host.level; } }
        public static string loadedLevelName { get { return Host.level_name; } }
        public static void LoadLevel(int index) { Host.pending_level = index; }
        public static void Quit() { Host.quit = true; }
        public static void OpenURL(string url) { Host.opened_urls.Add(url); }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string s ? s : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
        /// <summary>
        /// Does nothing, and values live only in memory, unlike Unity, which writes them to
        /// persistent storage.
        /// </summary>
        public static void Save() { }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture { }

    public static class Resources
    {
        /// <summary>
        /// The type argument is ignored and only PNG files are read, giving a Texture2D sized from
        /// the PNG header, unlike Unity, which loads any asset type.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (path == "" || !File.Exists(file)) return null;
            byte[] png = File.ReadAllBytes(file);
            return new Texture2D { name = path, width = big_endian(png, 16), height = big_endian(png, 20) };
        }

        static int big_endian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void DrawTexture(Rect position, Texture image) { Host.drawn.Add(image == null ? "" : image.name); }
        public static void Label(Rect position, string text, GUIStyle style) { Host.drawn.Add(text); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image == null ? "" : image.name, style); }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Host.drawn.Add(text);
            if (Host.click == null || !position.Contains(Host.click.Value)) return false;
            Host.click = null;
            return true;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            Vector3 d = direction.normalized;
            foreach (GameObject go in Host.objects)
            {
                // Only enabled BoxColliders are hit, as world-aligned boxes around the object's
                // position, unlike Unity, which hits every collider kind and rotates boxes with
                // their objects.
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null || !box.enabled || !go.activeInHierarchy) continue;
                Vector3 c = go.transform.position;
                float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z }, lo = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 }, hi = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
                float near = 0f, far = maxDistance;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(dir[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) near = far + 1f; continue; }
                    float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                bool inside = o[0] > lo[0] && o[0] < hi[0] && o[1] > lo[1] && o[1] < hi[1] && o[2] > lo[2] && o[2] < hi[2];
                if (near <= far && !inside && near < hitInfo.distance)
                    hitInfo = new RaycastHit { distance = near, point = origin + d * near, collider = box };
            }
            return hitInfo.collider != null;
        }
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { }
    }

    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
