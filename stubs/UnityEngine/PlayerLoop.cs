// A stand-in for the Unity engine's player loop (frames, messages, destroys, scene loads, mouse and keys): not Unity's code.
// The host and the tests drive it; the game's scripts never call it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float frameTime = 1f / 60f;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        private static GameObject hovered;
        private static bool hoveredCollider;
        internal static string sceneToLoad;

        public static Action<string> sceneLoader;
        public static readonly List<Exception> exceptions = new List<Exception>();

        // as Unity does, an exception in a script is logged and the frame goes on
        internal static void logException(Exception e)
        {
            exceptions.Add(e);
            if (!Debug.quiet) Console.Error.WriteLine(e);
        }
        public static bool quit;

        public static IEnumerable<GameObject> allObjects() => roots.ToList().SelectMany(r => r.tree());

        public static GameObject find(string name) =>
            allObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        // one frame: Start, Update, coroutines, destroys, then a scene load that was asked for
        public static void frame()
        {
            Time.advance();
            // as Unity's mouse does: a collider no longer under the mouse (gone off or inactive) gets OnMouseExit if active
            if (hoveredCollider && (!hovered.activeInHierarchy || !hovered.GetComponents<Collider2D>().Any(c => c.enabled)))
            {
                if (hovered.activeInHierarchy)
                    foreach (MonoBehaviour m in hovered.GetComponents<MonoBehaviour>()) send(m, "OnMouseExit");
                hovered = null;
                hoveredCollider = false;
            }
            List<MonoBehaviour> live = behaviours().ToList();
            foreach (MonoBehaviour m in live.Where(m => !m.started))
            {
                if (!m.isActiveAndEnabled || m.started) continue;
                m.started = true;
                send(m, "Start");
            }
            foreach (MonoBehaviour m in live.Where(m => m.started))
                if (m.isActiveAndEnabled) send(m, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (c.ready()) c.step();
            coroutines.RemoveAll(c => c.done);
            foreach (var d in destroys.Where(d => d.at <= Time.now + 1e-6).ToList())
            {
                destroys.Remove(d);
                destroyNow(d.obj);
            }
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                foreach (GameObject root in roots.Where(r => !r.keepOnLoad).ToList()) destroyNow(root);
                sceneLoader?.Invoke(scene);
            }
            Input.endFrame();
        }

        public static void run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frameTime); i > 0 && !quit; i--) frame();
        }

        public static void pressKey(KeyCode key = KeyCode.Space)
        {
            Input.press(key);
            frame();
        }

        // a mouse click on the object, as Unity's mouse does: an active Button's onClick, else OnMouseDown
        public static bool click(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) return false;
            Input.press(KeyCode.Mouse0);
            UI.Button button = go.GetComponent<UI.Button>();
            bool clicked = false;
            if (button != null && button.isActiveAndEnabled)
            {
                // The stub Button has no interactable flag, so any active, enabled Button fires.
                // Unity skips a Button that is not interactable.
                try { button.onClick.Invoke(); }
                catch (Exception e) { logException(e); }
                clicked = true;
            }
            else if (go.GetComponents<Collider2D>().Any(c => c.enabled))
            {
                // A click sends only OnMouseDown. Unity also sends OnMouseUp and OnMouseUpAsButton
                // for a press and release over the same collider.
                foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>()) send(m, "OnMouseDown");
                clicked = true;
            }
            frame();
            return clicked;
        }

        public static void hover(GameObject go)
        {
            if (hovered != null && hovered != go)
            {
                foreach (MonoBehaviour m in hovered.GetComponents<MonoBehaviour>())
                {
                    send(m, "OnMouseExit");
                    try { (m as IPointerExitHandler)?.OnPointerExit(new PointerEventData()); }
                    catch (Exception e) { logException(e); }
                }
            }
            hovered = go;
            hoveredCollider = false;
            if (go != null && go.activeInHierarchy)
            {
                bool overCollider = hoveredCollider = go.GetComponents<Collider2D>().Any(c => c.enabled);
                foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
                {
                    // OnMouseOver goes out once, on this hover's frame, and OnMouseEnter is never
                    // sent. Unity sends OnMouseEnter on entry and OnMouseOver on every frame the
                    // mouse stays.
                    if (overCollider) send(m, "OnMouseOver");
                    try { (m as IPointerEnterHandler)?.OnPointerEnter(new PointerEventData()); }
                    catch (Exception e) { logException(e); }
                }
            }
            frame();
        }

        // what a click would reach now
        public static bool clickable(GameObject go) =>
            go.activeInHierarchy && (go.GetComponent<UI.Button>()?.isActiveAndEnabled == true
                || go.GetComponents<Collider2D>().Any(c => c.enabled));

        public static void reset()
        {
            foreach (Coroutine c in coroutines) c.stop();
            coroutines.Clear();
            destroys.Clear();
            roots.Clear();
            hovered = null;
            hoveredCollider = false;
            exceptions.Clear();
            sceneToLoad = null;
            sceneLoader = null;
            quit = false;
            Time.reset();
            Input.endFrame();
            Cursor.current = null;
        }

        internal static IEnumerable<MonoBehaviour> behaviours() =>
            allObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>());

        internal static void send(MonoBehaviour m, string message)
        {
            for (Type t = m.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null) continue;
                try
                {
                    object result = method.Invoke(m, null);
                    if (result is System.Collections.IEnumerator routine) m.StartCoroutine(routine);
                }
                catch (TargetInvocationException e)
                {
                    logException(e.InnerException);
                }
                return;
            }
        }

        internal static void wake(MonoBehaviour m)
        {
            if (!m.awoken)
            {
                m.awoken = true;
                send(m, "Awake");
            }
            if (m.enabled && m.gameObject.activeInHierarchy) send(m, "OnEnable");
        }

        internal static void activated(GameObject go)
        {
            foreach (GameObject g in go.tree().Where(g => g.activeInHierarchy).ToList())
                foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
                    if (g.activeInHierarchy) wake(m);
        }

        internal static void deactivated(GameObject go)
        {
            foreach (GameObject g in go.tree().ToList())
                foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
                {
                    foreach (Coroutine c in coroutines.Where(c => c.owner == m)) c.stop();
                    if (m.awoken && m.enabled && g.activeSelf) send(m, "OnDisable");
                }
        }

        internal static void destroyLater(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            destroys.Add((obj, Time.now + t));
        }

        private static void destroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) deactivated(go);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
                // Objects are only marked destroyed and no OnDestroy message is sent, unlike
                // Unity, which calls OnDestroy on each awoken script it destroys.
                foreach (GameObject g in go.tree().ToList())
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                }
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour m)
                    foreach (Coroutine co in coroutines.Where(co => co.owner == m)) co.stop();
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }
    }

    // Instantiate: clones an object tree, its components' serialized fields, re-pointing references into the tree
    internal static class Cloner
    {
        internal static GameObject clone(GameObject source, Transform parent, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = copyTree(source, map, true);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from) copyFields(from, (Component)pair.Value, map);
            copy.transform.SetParentSilently(parent);
            if (copy.activeInHierarchy) PlayerLoop.activated(copy);
            return copy;
        }

        private static GameObject copyTree(GameObject source, Dictionary<Object, Object> map, bool top)
        {
            GameObject copy = new GameObject(top ? source.name + "(Clone)" : source.name, source.transform is RectTransform);
            PlayerLoop.roots.Remove(copy);
            copy.tag = source.tag;
            copy.setActiveSilently(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Skip(1))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = copyTree(child.gameObject, map, false);
                childCopy.transform.attach(copy.transform);
            }
            return copy;
        }

        private static void copyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute));
                    if (!serialized || f.Name.Contains('<')) continue;
                    // The value is copied as is, so a List or other reference-type field ends up
                    // shared by original and clone. Unity's Instantiate serializes such fields
                    // into new instances.
                    f.SetValue(to, repoint(f.GetValue(from), map));
                }
            }
        }

        private static object repoint(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object n) ? n : o;
            // Only arrays have their elements re-pointed. A List<GameObject> field keeps pointing
            // at the original tree's objects, where Unity would point it into the clone.
            if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(repoint(a.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }
}
