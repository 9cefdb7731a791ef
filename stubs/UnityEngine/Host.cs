// Stand-in for the Unity player loop: the host surface that tests and the example drive
// (scenes by build index, frames, input, clicks, reset) and the frame loop that calls the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        const float frame_time = 1f / 60f;
        public static readonly List<string> log = new List<string>();
        public static readonly List<string> opened_urls = new List<string>();
        public static readonly List<string> drawn = new List<string>();
        public static bool quit;

        internal class Invoked { internal MonoBehaviour target; internal string method; internal float due; }
        internal class Routine { internal MonoBehaviour owner; internal IEnumerator body; internal float due; }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Invoked> invokes = new List<Invoked>();
        static List<Routine> routines = new List<Routine>();
        static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        internal static int pending_level = -1, level;
        internal static string level_name = "";
        internal static readonly HashSet<KeyCode> keys_down = new HashSet<KeyCode>(), keys_held = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Touch[] touches = new Touch[0];
        internal static Vector3 acceleration;
        internal static Vector2? click;
        internal static System.Random random = new System.Random(0);

        public static void Reset()
        {
            clear_scene();
            scenes.Clear();
            log.Clear(); opened_urls.Clear(); drawn.Clear(); keys_down.Clear(); keys_held.Clear(); axes.Clear();
            quit = false; pending_level = -1; level = 0; level_name = ""; touches = new Touch[0];
            acceleration = Vector3.zero; click = null; random = new System.Random(0);
            Time.timeScale = 1f; Time.time = 0f; Time.deltaTime = 0f; Time.frameCount = 0;
            PlayerPrefs.values.Clear();
            Screen.lockCursor = false;
            AdsManager.reset();
        }

        public static void RegisterScene(int index, string name, Action build) { scenes[index] = new KeyValuePair<string, Action>(name, build); }

        static void clear_scene()
        {
            foreach (GameObject go in objects.ToArray()) destroy(go);
            invokes.Clear(); routines.Clear(); doomed.Clear();
        }

        public static void LoadScene(int index)
        {
            clear_scene();
            level = index;
            level_name = scenes[index].Key;
            scenes[index].Value();
        }

        public static void PressKey(KeyCode key) { keys_down.Add(key); }
        public static void HoldKey(KeyCode key) { keys_held.Add(key); }
        public static void SetAxis(string axis, float value) { axes[axis] = value; }
        public static void SetTouches(params Touch[] current) { touches = current; }
        public static void SetAcceleration(Vector3 reading) { acceleration = reading; }
        public static void Click(float x, float y) { click = new Vector2(x, y); }

        public static void Step(int frames = 1)
        {
            for (int f = 0; f < frames; f++)
            {
                Time.deltaTime = frame_time * Time.timeScale;
                Time.time += Time.deltaTime;
                foreach (Behaviour b in live())
                    if (!b.started) { b.started = true; call(b, "Start"); }
                // The frame loop sends no FixedUpdate, unlike Unity.
                foreach (Behaviour b in live()) if (b.started) call(b, "Update");
                foreach (Invoked i in invokes.ToArray())
                    if (i.due <= Time.time && invokes.Remove(i) && i.target != null) call(i.target, i.method);
                foreach (Routine r in routines.ToArray())
                    if (r.due <= Time.time && routines.Remove(r) && r.owner != null && r.owner.gameObject.activeInHierarchy) resume(r);
                foreach (GameObject go in objects.ToArray())
                {
                    Rigidbody body = go.GetComponent<Rigidbody>();
                    // Moves non-kinematic bodies by their velocity once per frame, with no gravity
                    // or collisions, unlike Unity's fixed-step physics.
                    if (body != null && !body.isKinematic) go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
                }
                foreach (Behaviour b in live()) if (b.started) call(b, "LateUpdate");
                drawn.Clear();
                // OnGUI runs once per frame here, where Unity calls it at least twice a frame, for
                // layout and repaint.
                foreach (Behaviour b in live()) if (b.started) call(b, "OnGUI");
                click = null;
                keys_down.Clear();
                foreach (KeyValuePair<Object, float> d in doomed.ToArray())
                    if (d.Value <= Time.time && doomed.Remove(d)) destroy(d.Key);
                if (pending_level >= 0) { int next = pending_level; pending_level = -1; LoadScene(next); }
                Time.frameCount++;
            }
        }

        static List<Behaviour> live()
        {
            List<Behaviour> found = new List<Behaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is Behaviour b && b.enabled && !b.destroyed && go.activeInHierarchy) found.Add(b);
            return found;
        }

        internal static void awake(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (!c.awoken) { c.awoken = true; call(c, "Awake"); }
            foreach (GameObject child in objects.ToArray())
                if (ReferenceEquals(child.transform.parent, go.transform) && child.activeInHierarchy) awake(child);
        }

        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        internal static object call(Component target, string method)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), method);
            MethodInfo m;
            if (!messages.TryGetValue(key, out m))
                for (Type t = key.Key; t != null && m == null; t = t.BaseType)
                    messages[key] = m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m == null) return null;
            // Rethrows a script's exception out of Step with its original stack, whereas Unity
            // logs it and carries on with the frame.
            try { return m.Invoke(target, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }

        internal static void resume(Routine r)
        {
            if (!r.body.MoveNext()) return;
            // Any yield other than WaitForSeconds resumes on the next frame, so a yielded
            // coroutine or WaitForEndOfFrame is not waited on as it would be in Unity.
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.due = Time.time + (wait == null ? 0f : wait.seconds);
            routines.Add(r);
        }

        internal static void destroy_at(Object obj, float due) { doomed.Add(new KeyValuePair<Object, float>(obj, due)); }

        static void destroy(Object obj)
        {
            obj.destroyed = true;
            if (!(obj is GameObject go)) return;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
            foreach (GameObject child in objects.ToArray())
                if (ReferenceEquals(child.transform.parent, go.transform)) destroy(child);
        }
    }
}
