// Stands in for the Unity engine: objects, components and the messages the engine sends them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Takes effect at the end of the frame, as in Unity.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.Keep(target);
        }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // A destroyed object compares equal to null and tests false, as in Unity.
        public static implicit operator bool(Object exists) => Alive(exists);
        public static bool operator ==(Object x, Object y) => ReferenceEquals(x, y) || (!Alive(x) && !Alive(y));
        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public GameObject gameObject => this;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Added(component);
            return component;
        }

        /// <summary>
        /// Sends OnEnable or OnDisable to the components whose object changes activity, and Awake to
        /// those that wake for the first time.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Engine.ActivityChanged(this, value);
        }

        /// <summary>
        /// The Transform made in the constructor is never put in components, so
        /// GetComponent&lt;Transform&gt;() gives null in this stub, unlike Unity, which returns the
        /// object's Transform.
        /// </summary>
        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default;
        }

        /// <summary>
        /// This object first, then its children depth first; active objects only.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            if (activeInHierarchy && GetComponent<T>() is T own) return own;
            foreach (Transform child in transform.children)
                if (child.gameObject.GetComponentInChildren<T>() is T found) return found;
            return default;
        }

        /// <summary>
        /// The first active object of that name, in scene order; inactive objects are not found.
        /// </summary>
        public static GameObject Find(string name)
        {
            // The name is matched whole, so a name with '/' is never split, unlike Unity, which
            // reads it as a path through the hierarchy.
            foreach (GameObject go in Engine.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that no object carries gives an empty array in this stub, unlike Unity, which
            // throws for a tag that is not defined.
            return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Transform : Component
    {
        Vector3 localPosition;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 eulerAngles { get; set; }

        /// <summary>
        /// World position: a child moves with its parent (rotation and scale are not modelled).
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
                position = world;
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled sends no OnEnable or OnDisable in this stub, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal long resumeFrame;
        internal double resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class HideInInspector : System.Attribute { }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute { }
}
