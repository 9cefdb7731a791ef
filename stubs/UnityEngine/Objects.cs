// Stand-in for the Unity engine's objects and components: Object with Unity's null rules,
// GameObject, Component, Behaviour, MonoBehaviour (Invoke, coroutines) and Transform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool a_null = (object)a == null || a.destroyed, b_null = (object)b == null || b.destroyed;
            return a_null || b_null ? a_null && b_null : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && this == null; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The cast throws for a component, unlike Unity, whose Instantiate also copies a
            // component and returns the copy's matching one.
            GameObject copy = ((GameObject)original).clone(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f) { Host.destroy_at(obj, Time.time + t); }
    }

    public sealed class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted as a tag, unlike Unity, which throws when an undefined tag is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";
        internal bool active_self = true;
        internal List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = attach(new Transform());
            Host.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active_self; } }
        public bool activeInHierarchy { get { return !destroyed && active_self && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        public void SetActive(bool value)
        {
            active_self = value;
            if (activeInHierarchy) Host.awake(this);
        }

        T attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            Component c = attach((Component)Activator.CreateInstance(type));
            if (activeInHierarchy) Host.awake(this);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found && !c.destroyed) return found;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        internal GameObject clone(Transform parent)
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active_self = active_self };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (Component c in components)
                if (!(c is Transform) && !c.destroyed) copy.attach(c.copy());
            foreach (GameObject child in Host.objects.ToArray())
                if (ReferenceEquals(child.transform.parent, transform)) child.clone(copy.transform);
            if (copy.activeInHierarchy) Host.awake(copy);
            return copy;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Host.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] found = FindGameObjectsWithTag(tag);
            return found.Length > 0 ? found[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

        internal Component copy()
        {
            Component c = (Component)MemberwiseClone();
            c.awoken = c.started = false;
            c.unshare();
            return c;
        }

        internal virtual void unshare() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Host.log.Add(message.ToString()); }

        public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invoked { target = this, method = methodName, due = Time.time + time }); }

        public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Host.call(this, methodName)); }

        public void StartCoroutine(IEnumerator routine) { Host.resume(new Host.Routine { owner = this, body = routine }); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        /// <summary>
        /// Assigning this field keeps the local pose, so the object moves in the world, unlike
        /// Unity's parent setter, which keeps the world pose.
        /// </summary>
        public Transform parent;

        public Transform root { get { return (object)parent == null ? this : parent.root; } }

        public Vector3 position
        {
            get { return (object)parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = (object)parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return (object)parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = (object)parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
    }

    public class RequireComponent : Attribute
    {
        internal Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
