// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and RectTransform, with the members the scripts in src/ and the host call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static T Instantiate<T>(T original) where T : Object { return Serializer.Clone(original); }

        public static void Destroy(Object obj) { EngineLoop.ScheduleDestroy(obj); }

        public static void DestroyObject(Object obj) { EngineLoop.ScheduleDestroy(obj); }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

        // As in Unity, an object that has been destroyed compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other)
        {
            if (other is Object o) return this == o;
            return other is null && destroyed;
        }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool isPrefab;
        internal bool active = true;
        private readonly Transform ownTransform;

        public int layer;

        /// <summary>Host: creates an active root object in the scene.</summary>
        public GameObject(string name) : this(name, false) { }

        private GameObject(string name, bool prefab)
        {
            this.name = name;
            isPrefab = prefab;
            // Every object gets a RectTransform here, while a GameObject made with new in Unity
            // gets a plain Transform.
            ownTransform = new RectTransform();
            ownTransform.go = this;
            components.Add(ownTransform);
            EngineLoop.Register(this);
        }

        /// <summary>Host: an asset object outside the scene; children parented under it belong to it.</summary>
        public static GameObject CreatePrefab(string name) { return new GameObject(name, true); }

        public Transform transform { get { return ownTransform; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = ownTransform; t != null; t = t.parentTransform)
                    if (!t.go.active) return false;
                return true;
            }
        }

        /// <summary>Not destroyed and under a scene root (not inside a prefab asset).</summary>
        internal bool InScene
        {
            get
            {
                Transform t = ownTransform;
                while (t.parentTransform != null) t = t.parentTransform;
                return !destroyed && !t.go.isPrefab;
            }
        }

        internal bool Live { get { return InScene && activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (!value) EngineLoop.StopCoroutinesUnder(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) return ownTransform;
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            Serializer.ApplyDefaults(c);
            // The script is only registered, so its Awake waits for the next frame; Unity calls
            // Awake and OnEnable inside AddComponent when the object is active.
            EngineLoop.Register(c);
            return c;
        }

        /// <summary>The first active scene object with this name, in creation order.</summary>
        public static GameObject Find(string name) { return EngineLoop.FindActive(name); }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }

        public Transform transform { get { return go.transform; } }

        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        [SerializeField] private bool m_Enabled = true;

        /// <summary>
        /// Setting enabled only flips the flag here; Unity's setter also calls OnEnable or
        /// OnDisable on the script.
        /// </summary>
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Calls the named method (private ones too) on a later frame, after the delay.</summary>
        public void Invoke(string methodName, float time) { EngineLoop.ScheduleInvoke(this, methodName, time); }

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>World position: the sum of the local positions up the chain (scale ignored).</summary>
        public Vector3 position
        {
            get
            {
                float x = 0, y = 0, z = 0;
                for (Transform t = this; t != null; t = t.parentTransform)
                {
                    x += t.localPosition.x; y += t.localPosition.y; z += t.localPosition.z;
                }
                return new Vector3(x, y, z);
            }
            set
            {
                Vector3 p = parentTransform == null ? new Vector3(0, 0, 0) : parentTransform.position;
                localPosition = new Vector3(value.x - p.x, value.y - p.y, value.z - p.z);
            }
        }

        /// <summary>
        /// Always world +Z here, since there is no rotation; in Unity forward turns with the
        /// transform's rotation.
        /// </summary>
        public Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Appends as last child (null = scene root), keeping the world position as Unity does.</summary>
        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            Attach(parent);
            if (worldPositionStays) position = world;
        }

        internal void Attach(Transform parent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = parent;
            if (parent != null) parent.children.Add(this);
        }

        /// <summary>Finds a descendant by a "a/b" path, inactive children included; first match in sibling order.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.go.name == part) { next = child; break; }
                }
                if (next == null) return null;
                current = next;
            }
            return current;
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>Same storage as localPosition x and y.</summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get; set; }

        /// <summary>
        /// The rect is always centred on the transform, with the size of sizeDelta; in Unity it
        /// depends on the pivot and anchors, and sizeDelta equals the rect size only when the
        /// anchors meet in one point.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); } }
    }

    /// <summary>Handle of a running coroutine; also holds its state for the frame loop.</summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal int waitFrame;
        internal bool done;
        internal long order;
    }
}
