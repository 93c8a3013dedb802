// Stand-in for the Unity engine (not Unity's code): the player loop. The host (example/) registers
// the scenes and resources that Unity would load from assets, feeds input and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static int assetDepth;
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<Object>> resources = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static int batchDepth;
        static string pendingScene;
        static AsyncOperation pendingOperation;

        public static string ActiveScene { get; private set; } = "";
        /// <summary>The root objects of the loaded scenes, those kept over loads among them.</summary>
        public static IEnumerable<Transform> Roots => roots.Where(r => !r.destroyed).ToArray();
        static int Frame;
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>
        /// A key ending in "/" stands for a whole folder of Resources; the factory makes a fresh
        /// asset for every load.
        /// </summary>
        public static void RegisterResource(string key, Func<Object> make) => resources[key] = make;

        /// <summary>Objects made inside the scope are assets (prefabs): no messages run on them.</summary>
        public static T MakeAsset<T>(Func<T> make)
        {
            assetDepth++;
            try { return make(); } finally { assetDepth--; }
        }

        internal static Object LoadResource(string path)
        {
            if (resources.TryGetValue(path, out var make)) return make();
            // Any path under a registered folder key gets that folder's asset, whatever its last
            // part, and the longest such key wins: with keys "UI/" and "UI/Cards/", "UI/Cards/Ace"
            // loads from "UI/Cards/". Unity's Resources.Load gives null for a path with no asset
            // there, and it returns the one loaded asset rather than a new object on each call.
            var folder = resources.Keys.Where(k => k.EndsWith("/") && path.StartsWith(k)).OrderByDescending(k => k.Length).FirstOrDefault();
            return folder == null ? null : resources[folder]();
        }

        public static void LoadScene(string name) { pendingScene = name; }

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            pendingOperation = new AsyncOperation { sceneName = name, progress = 0.9f };
            return pendingOperation;
        }

        public static void SetMouse(Vector3 position, bool pressed) => Input.Set(position, pressed);

        /// <summary>The mouse wheel turned by amount for the next frame.</summary>
        public static void SetScroll(float amount) => Input.Scroll(amount);

        /// <summary>One frame: Start, Update, coroutines, LateUpdate, destruction, scene loads.</summary>
        public static void Step(float deltaTime)
        {
            // FixedUpdate is never sent and no physics step runs, unlike Unity's player loop.
            Frame++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var snapshot = behaviours.ToArray();
            foreach (var mb in snapshot)
                if (Live(mb) && !mb.started) { mb.started = true; Send(mb, "Start"); }
            foreach (var mb in snapshot)
                if (Live(mb) && mb.started) Send(mb, "Update");
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (Ready(c)) Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
            foreach (var mb in snapshot)
                if (Live(mb) && mb.started) Send(mb, "LateUpdate");
            foreach (var o in destroyQueue.ToArray()) DestroyNow(o);
            destroyQueue.Clear();
            // An asynchronous load with activation allowed completes at the end of the first frame
            // that sees it, its progress jumping from 0.9 to 1, where Unity loads over several
            // frames with progress rising.
            if (pendingOperation != null && pendingOperation.allowSceneActivation)
            {
                pendingScene = pendingOperation.sceneName;
                pendingOperation.isDone = true;
                pendingOperation.progress = 1f;
                pendingOperation = null;
            }
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                LoadSceneNow(name);
            }
            Input.EndFrame();
        }

        static bool Live(MonoBehaviour mb) =>
            !mb.destroyed && mb.awoken && mb.enabledValue && mb.gameObject.activeInHierarchy && mb.gameObject.InScene;

        static void LoadSceneNow(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (var root in roots.ToArray())
                if (!root.gameObject.dontDestroy) DestroyNow(root.gameObject);
            ActiveScene = name;
            Batch(build);
        }

        static void Batch(Action build)
        {
            batchDepth++;
            try { build(); }
            finally
            {
                batchDepth--;
                if (batchDepth == 0)
                {
                    var list = pendingAwake.ToArray();
                    pendingAwake.Clear();
                    foreach (var mb in list) Awaken(mb);
                }
            }
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            var stack = new Stack<Transform>(roots.AsEnumerable().Reverse());
            while (stack.Count > 0)
            {
                var t = stack.Pop();
                if (t.destroyed) continue;
                yield return t.gameObject;
                for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
            }
        }

        internal static GameObject Find(string path)
        {
            var parts = path.TrimStart('/').Split('/');
            foreach (var go in SceneObjects().ToArray())
            {
                if (go.name != parts[0] || !go.activeInHierarchy) continue;
                if (path.StartsWith("/") && go.transform.parent != null) continue;
                Transform t = go.transform;
                for (int i = 1; i < parts.Length && t != null; i++)
                    t = t.children.FirstOrDefault(c => c.name == parts[i] && !c.destroyed && c.gameObject.activeSelf);
                if (t != null) return t.gameObject;
            }
            var root = roots.FirstOrDefault(r => r.name == parts[0] && r.gameObject.activeSelf && !r.destroyed)?.gameObject
                ?? new GameObject(parts[0]);
            return parts.Length == 1 ? root : root.transform.Find(string.Join("/", parts.Skip(1))).gameObject;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = go;
            go.components.Add(c);
            if (c is BoxCollider2D box) box.FitSprite();
            if (c is MonoBehaviour mb)
            {
                InitSerialized(mb);
                behaviours.Add(mb);
                if (go.InScene && go.activeInHierarchy) Awaken(mb);
            }
            return c;
        }

        /// <summary>
        /// Unity's serializer leaves a component's serialized strings "" and its lists and arrays
        /// empty rather than null.
        /// </summary>
        static void InitSerialized(MonoBehaviour mb)
        {
            foreach (var f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(mb) != null) continue;
                if (f.FieldType == typeof(string)) f.SetValue(mb, "");
                else if (f.FieldType.IsArray && Serializable(f.FieldType.GetElementType()))
                    f.SetValue(mb, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) && Serializable(f.FieldType.GetGenericArguments()[0]))
                    f.SetValue(mb, Activator.CreateInstance(f.FieldType));
            }
        }

        static bool Serializable(Type t) =>
            t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
            || t.IsValueType && t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);

        internal static void Awaken(MonoBehaviour mb)
        {
            if (mb.destroyed || !mb.gameObject.InScene || !mb.gameObject.activeInHierarchy) return;
            if (batchDepth > 0) { if (!pendingAwake.Contains(mb)) pendingAwake.Add(mb); return; }
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.enabledValue && !mb.destroyed && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void Awaken(GameObject go)
        {
            foreach (var mb in Subtree(go, true).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray()) Awaken(mb);
        }

        static IEnumerable<GameObject> Subtree(GameObject go, bool activeOnly)
        {
            yield return go;
            foreach (var child in go.transform.children.ToArray())
                if (!activeOnly || child.gameObject.activeSelf)
                    foreach (var g in Subtree(child.gameObject, activeOnly)) yield return g;
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (!go.InScene) return;
            if (nowActive) { Awaken(go); return; }
            foreach (var mb in Subtree(go, true).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
            {
                if (mb.awoken && mb.enabledValue) Send(mb, "OnDisable");
                StopCoroutines(mb);
            }
        }

        internal static void Send(MonoBehaviour mb, string message)
        {
            var key = (mb.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var t = mb.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = method;
            }
            if (method == null) return;
            try
            {
                if (method.Invoke(mb, null) is IEnumerator routine) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        internal static void LogException(Exception e) => Console.Error.WriteLine("Exception: " + e);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var c in coroutines) if (c.owner == (object)owner) c.done = true;
        }

        static void Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
            }
            catch (Exception e) { c.done = true; LogException(e); return; }
            c.frame = Frame;
            c.wait = c.routine.Current;
            if (c.wait is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
            else if (c.wait is IEnumerator nested) c.wait = StartCoroutine(c.owner, nested);
        }

        static bool Ready(Coroutine c)
        {
            switch (c.wait)
            {
                case WaitForSeconds _: return Time.time >= c.resumeAt - 1e-4f;
                case Coroutine nested: return nested.done;
                case WWW www: return www.isDone;
                case AsyncOperation op: return op.isDone;
                // WaitForFixedUpdate, null and any other yielded value resume on the next frame
                // here, while Unity resumes a WaitForFixedUpdate after the next physics step.
                default: return Frame > c.frame;
            }
        }

        internal static void Destroy(Object obj)
        {
            if (!Object.IsNull(obj) && !destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj)) return;
            if (obj is GameObject go)
            {
                var all = Subtree(go, false).ToList();
                foreach (var g in all)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToArray()) Retire(mb);
                foreach (var g in all)
                {
                    foreach (var c in g.components) c.destroyed = true;
                    g.destroyed = true;
                }
                var t = go.transform;
                if (t.parentValue != null) t.parentValue.children.Remove(t);
                roots.Remove(t);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb) Retire(mb);
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void Retire(MonoBehaviour mb)
        {
            if (mb.awoken && mb.enabledValue && mb.gameObject.activeInHierarchy) Send(mb, "OnDisable");
            if (mb.awoken) Send(mb, "OnDestroy");
            StopCoroutines(mb);
            behaviours.Remove(mb);
        }

        internal static Object Instantiate(Object original)
        {
            if (original is GameObject go) return CloneTree(go, out _);
            if (original is Component c)
            {
                CloneTree(c.gameObject, out var map);
                return map[c];
            }
            // Any other Object, such as a ScriptableObject or a texture, comes back as the same
            // instance, not as the copy Unity's Instantiate makes.
            return original;
        }

        static GameObject CloneTree(GameObject original, out Dictionary<Object, Object> map)
        {
            var m = new Dictionary<Object, Object>();
            GameObject clone = null;
            Batch(() =>
            {
                int depth = assetDepth;
                assetDepth = 0;
                try { clone = Clone(original, null, m); }
                finally { assetDepth = depth; }
                foreach (var pair in m.ToArray())
                    if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, m);
                Awaken(clone);
            });
            map = m;
            return clone;
        }

        static GameObject Clone(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var ng = new GameObject(parent == null ? g.name + "(Clone)" : g.name) { tag = g.tag };
            ng.activeSelfValue = g.activeSelfValue;
            map[g] = ng;
            map[g.transform] = ng.transform;
            if (parent != null) ng.transform.SetParent(parent, false);
            ng.transform.localPosition = parent == null ? g.transform.position : g.transform.localPosition;
            ng.transform.localScale = g.transform.localScale;
            ng.transform.eulerAngles = g.transform.eulerAngles;
            var rt = (RectTransform)ng.transform;
            rt.sizeDelta = ((RectTransform)g.transform).sizeDelta;
            rt.pivot = ((RectTransform)g.transform).pivot;
            foreach (var c in g.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = ng;
                ng.components.Add(nc);
                map[c] = nc;
                if (nc is MonoBehaviour mb) behaviours.Add(mb);
            }
            foreach (var child in g.transform.children.ToArray())
                if (!child.destroyed) Clone(child.gameObject, ng.transform, map);
            return ng;
        }

        /// <summary>
        /// Engine components keep all their state; a script keeps its serialized fields, as Unity's
        /// Instantiate does. References into the copied tree point at the copies.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool engine = from.GetType().Assembly == typeof(Engine).Assembly;
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!engine && !((f.IsPublic || f.IsDefined(typeof(SerializeField))) && Serializable(ElementType(f.FieldType)))) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            if (from is Behaviour b) ((Behaviour)to).enabledValue = b.enabledValue;
        }

        static Type ElementType(Type t) =>
            t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : t;

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                // A copied UnityEvent starts empty, losing the listeners set up on the original,
                // whereas Unity's Instantiate copies its persistent listeners.
                case Events.UnityEventBase e: return Activator.CreateInstance(e.GetType());
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                    return na;
                case IList l when value.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in l) nl.Add(CopyValue(item, map));
                    return nl;
                default: return value;
            }
        }
    }
}
