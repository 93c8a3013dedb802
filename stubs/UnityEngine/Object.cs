// Stand-in for the Unity engine (not Unity's code): objects, game objects in a tree, components
// and MonoBehaviour messages, written from what the game's scripts call and rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value ?? ""; }

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>
        /// The delay t is ignored and the object is destroyed at once, unlike Unity, which destroys
        /// it after t seconds.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroy = true;
        }

        public static Object Instantiate(Object original) => Engine.Instantiate(original);
        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Instantiate(original);

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.SceneObjects().SelectMany(g => g.components).OfType<T>().FirstOrDefault(c => (c as Component).gameObject.activeInHierarchy);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool dontDestroy;
        internal bool asset;
        readonly RectTransform rect;

        public string tag = "Untagged";
        /// <summary>
        /// Every game object here gets a RectTransform, unlike Unity, where only UI objects carry
        /// one and the others have a plain Transform.
        /// </summary>
        public Transform transform => rect;
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            asset = Engine.assetDepth > 0;
            rect = new RectTransform();
            rect.go = this;
            components.Add(rect);
            if (!asset) Engine.roots.Add(rect);
        }

        internal bool InScene => !transform.root.gameObject.asset && !destroyed;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => Engine.AddComponent(this, type);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        /// <summary>
        /// An object that has no T gets a blank one, as the scenes and prefabs would have held it.
        /// </summary>
        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            // Unity returns null when no component matches; this stub returns null only for
            // abstract, interface or non-Component types, and otherwise adds and returns a new
            // component of that type.
            if (type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) return null;
            return AddComponent(type);
        }

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(transform, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeSelf) return;
            foreach (var c in t.gameObject.components)
                if (c is T ct && !c.destroyed) list.Add(ct);
            foreach (var child in t.children.ToArray()) Collect(child, includeInactive, list);
        }

        public static GameObject Find(string path) => Engine.Find(path);
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                    Engine.Send(mb, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled => enabledValue && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }

    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Vector3 localScaleValue = Vector3.one;

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Vector3 localScale { get => localScaleValue; set => localScaleValue = value; }
        public Vector3 eulerAngles { get; set; }
        public Vector3 lossyScale => parentValue == null ? localScaleValue : Vector3.Scale(parentValue.lossyScale, localScaleValue);

        public Vector3 position
        {
            // Rotation is left out and eulerAngles are only stored, unlike Unity, where a parent's
            // rotation also turns the child's offset.
            get => parentValue == null ? localPos : parentValue.position + Vector3.Scale(parentValue.lossyScale, localPos);
            set => localPos = parentValue == null ? value : Divide(value - parentValue.position, parentValue.lossyScale);
        }

        static Vector3 Divide(Vector3 v, Vector3 s) =>
            new Vector3(s.x == 0 ? v.x : v.x / s.x, s.y == 0 ? v.y : v.y / s.y, s.z == 0 ? v.z : v.z / s.z);

        public Transform parent { get => parentValue; set => SetParent(value); }
        public Transform root => parentValue == null ? this : parentValue.root;
        public int childCount => children.Count;

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            if (newParent == parentValue) return;
            Vector3 world = position;
            bool wasActive = gameObject.activeInHierarchy;
            bool wasInScene = gameObject.InScene;
            if (parentValue != null) parentValue.children.Remove(this);
            else Engine.roots.Remove(this);
            parentValue = newParent;
            if (newParent != null) newParent.children.Add(this);
            else if (!gameObject.asset) Engine.roots.Add(this);
            if (worldPositionStays) position = world;
            if (wasInScene != gameObject.InScene && gameObject.InScene) Engine.Awaken(gameObject);
            else if (wasActive != gameObject.activeInHierarchy) Engine.ActivationChanged(gameObject, !wasActive);
        }

        /// <summary>
        /// A path that names no child gives a blank placeholder there: scenes and prefabs are
        /// assets and are not written.
        /// </summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                var next = t.children.FirstOrDefault(c => c.name == part && !c.destroyed);
                // Unity's Transform.Find returns null when a name is missing, whereas this stub
                // makes a new empty object there and parents it.
                if (next == null)
                {
                    var placeholder = new GameObject(part);
                    placeholder.transform.SetParent(t, false);
                    next = placeholder.transform;
                }
                t = next;
            }
            return t;
        }

        public Transform GetChild(int index) => children[index];
        public void SetAsLastSibling() { if (parentValue != null) { parentValue.children.Remove(this); parentValue.children.Add(this); } }
        public int GetSiblingIndex() => parentValue == null ? 0 : parentValue.children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            if (parentValue == null) return;
            parentValue.children.Remove(this);
            parentValue.children.Insert(Math.Clamp(index, 0, parentValue.children.Count), this);
        }
        /// <summary>
        /// relativeTo is ignored and the translation is always added in world space, unlike Unity,
        /// where Space.Self moves along the object's own rotated axes.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += translation;
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
    }
}

namespace UnityEngine
{
    public class ScriptableObject : Object { }
    public class PropertyAttribute : System.Attribute { }
}
