// Stand-in for Unity's built-in components (camera, audio, animation, physics bodies and colliders,
// renderers) and the UI, EventSystems and SceneManagement types the scripts name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        /// <summary>
        /// The ray starts at the camera's position in this stub, whereas Unity starts it on the
        /// near clip plane.
        /// </summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            float tan = Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2f) / (float)System.Math.Cos(fieldOfView * Mathf.Deg2Rad / 2f);
            Vector3 local = new Vector3((2f * position.x - 1f) * tan * Screen.width / Screen.height, (2f * position.y - 1f) * tan, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class AudioClip : Object { }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public float pitch = 1f, volume = 1f;
        public List<AudioClip> played = new List<AudioClip>();

        internal override void unshare() { played = new List<AudioClip>(); }

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

        /// <summary>
        /// Only records the clip in played; volumeScale is ignored, and mute, pitch and volume play
        /// no part, unlike Unity, which plays the sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip != null && enabled && gameObject.activeInHierarchy) played.Add(clip);
        }
    }

    public class AnimationState
    {
        public int layer;
        public float length = 1f;
        internal float started_at = float.NegativeInfinity;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        internal override void unshare()
        {
            Dictionary<string, AnimationState> own = new Dictionary<string, AnimationState>();
            foreach (KeyValuePair<string, AnimationState> s in states) own[s.Key] = new AnimationState { layer = s.Value.layer, length = s.Value.length };
            states = own;
        }

        /// <summary>
        /// An unknown name creates a new state in this stub, where Unity returns null.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
                return s;
            }
        }

        public void Play(string animation)
        {
            AnimationState played = this[animation];
            foreach (AnimationState s in states.Values)
                if (s.layer == played.layer) s.started_at = float.NegativeInfinity;
            played.started_at = Time.time;
        }

        public void Stop(string name) { this[name].started_at = float.NegativeInfinity; }

        public bool IsPlaying(string name) { AnimationState s = this[name]; return Time.time - s.started_at < s.length; }

        public bool isPlaying
        {
            get
            {
                foreach (string name in states.Keys) if (IsPlaying(name)) return true;
                return false;
            }
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();
        internal override void unshare() { integers = new Dictionary<string, int>(integers); }
        public void SetInteger(string name, int value) { integers[name] = value; }
        public int GetInteger(string name) { int v; return integers.TryGetValue(name, out v) ? v : 0; }
        /// <summary>
        /// Does nothing in this stub; Unity's Rebind rebinds the animated properties and resets the
        /// Animator.
        /// </summary>
        public void Rebind() { }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic, freezeRotation;
        /// <summary>
        /// Adds force times 0.02 to velocity and ignores mass, whereas Unity's default Force mode
        /// divides by the body's mass.
        /// </summary>
        public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    public class CharacterController : Collider { }

    public class Renderer : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Sprite : Object { }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public Sprite sprite;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class Button : Behaviour
    {
        public Image image { get { return GetComponent<Image>(); } }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
