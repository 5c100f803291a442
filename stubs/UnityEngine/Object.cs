// A stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Transform, MonoBehaviour): not Unity's code.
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
        internal bool destroyed;
        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

        public static void Destroy(Object obj) => PlayerLoop.destroyLater(obj, 0f);
        public static void Destroy(Object obj, float t) => PlayerLoop.destroyLater(obj, t);

        /// <summary>
        /// Given an object that is not a root, this stub keeps its whole root tree across scene
        /// loads. Unity applies DontDestroyOnLoad only to root objects and warns otherwise.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // A ScriptableObject or other original that is not a Component fails this cast with an
            // InvalidCastException. Unity's Instantiate clones it.
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = Cloner.clone(source, parent, out Dictionary<Object, Object> map);
            return (T)map[original];
        }

        /// <summary>
        /// Gives only the name. Unity's Object.ToString also adds the type in parentheses.
        /// </summary>
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        private bool _activeSelf = true;

        public string tag = "Untagged";
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => _activeSelf;
        public bool activeInHierarchy => !destroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, components.Contains(typeof(RectTransform)))
        {
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                addComponent((Component)Activator.CreateInstance(type));
        }

        internal GameObject(string name, bool rect)
        {
            this.name = name;
            Transform t = rect ? new RectTransform() : new Transform();
            t.gameObject = this;
            components.Add(t);
            PlayerLoop.roots.Add(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        internal void setActiveSilently(bool value) => _activeSelf = value;

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            bool was = activeInHierarchy;
            _activeSelf = value;
            if (!was && activeInHierarchy) PlayerLoop.activated(this);
            else if (was && !activeInHierarchy) PlayerLoop.deactivated(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)addComponent(new T());

        private Component addComponent(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour m) PlayerLoop.wake(m);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            collect(this, found);
            return found.ToArray();
        }

        private static void collect<T>(GameObject go, List<T> found)
        {
            found.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) collect(child.gameObject, found);
        }

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            PlayerLoop.allObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

        // all objects of the tree, the object first
        internal IEnumerable<GameObject> tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject g in child.gameObject.tree()) yield return g;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;
        public Vector3 localPosition;

        public Transform parent { get => _parent; set => SetParent(value); }
        public Transform root => _parent == null ? this : _parent.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            // Position is the plain sum of local positions up the parents. Unlike Unity, no parent
            // rotation or scale is applied.
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);

        /// <summary>
        /// Keeps localPosition, so the world position shifts with the new parent. Unity's
        /// SetParent(parent) keeps the world position by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            if (_parent != null) _parent.children.Remove(this);
            else PlayerLoop.roots.Remove(gameObject);
            _parent = newParent;
            if (_parent != null) _parent.children.Add(this);
            else PlayerLoop.roots.Add(gameObject);
            if (!was && gameObject.activeInHierarchy) PlayerLoop.activated(gameObject);
            else if (was && !gameObject.activeInHierarchy) PlayerLoop.deactivated(gameObject);
        }

        internal void attach(Transform newParent)
        {
            PlayerLoop.roots.Remove(gameObject);
            _parent = newParent;
            newParent.children.Add(this);
        }

        internal void SetParentSilently(Transform newParent)
        {
            if (newParent == null) PlayerLoop.roots.Add(gameObject);
            else attach(newParent);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Returns null with no message. For a coroutine started on an inactive object, Unity
            // also logs an error.
            if (!gameObject.activeInHierarchy) return null;
            Coroutine c = new Coroutine(this, routine);
            PlayerLoop.coroutines.Add(c);
            c.step();
            return c;
        }

        public void StopCoroutine(Coroutine routine) => routine?.stop();
    }

    public class ScriptableObject : Object { }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // A running coroutine: a stack of enumerators and what the top one waits for.
    public class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private float resumeAt = -1f;
        private Coroutine waitingFor;
        private int resumeFrame;
        internal bool done, failed;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal void stop()
        {
            done = true;
            stack.Clear();
        }

        internal bool ready() =>
            !done && Time.frameCount >= resumeFrame && Time.time >= resumeAt - 1e-4f && (waitingFor == null || (waitingFor.done && !waitingFor.failed));

        // runs the coroutine up to its next yield
        internal void step()
        {
            waitingFor = null;
            resumeAt = -1f;
            while (!done && stack.Count > 0)
            {
                if (owner.destroyed || !owner.gameObject.activeInHierarchy) { stop(); return; }
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { PlayerLoop.logException(e); failed = true; stop(); return; }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is Coroutine c) { if (c.done && !c.failed) continue; waitingFor = c; resumeFrame = Time.frameCount; return; }
                if (y is WaitForSeconds w) { resumeAt = Time.time + w.seconds; resumeFrame = Time.frameCount + 1; return; }
                resumeFrame = Time.frameCount + 1;
                return;
            }
            done = true;
        }
    }
}
