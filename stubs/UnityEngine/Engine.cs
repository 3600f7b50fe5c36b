// Stand-in for the Unity engine: the frame loop, scenes, messages, time, coroutines, invokes and
// the host's calls (input, clicks, pointer, contacts). It does no physics and draws nothing: a
// contact happens when the host says so, and nothing moves unless a script moves it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class Invocation
    {
        internal MonoBehaviour target;
        internal string method;
        internal double next;
        internal float rate;
    }

    internal sealed class Contact
    {
        internal GameObject a, b;
        internal bool trigger;
        internal Vector2 velocity;
    }

    internal static class Engine
    {
        /// <summary>
        /// Frame length is fixed, so deltaTime in Update is always 1/60 × timeScale, unlike Unity,
        /// where it follows real elapsed time. FixedUpdate runs once for every 0.02 s of
        /// accumulated scaled time. At timeScale 1 each frame adds about 0.0167 s, so five frames
        /// in six run one fixed step.
        /// </summary>
        internal const float FrameTime = 1f / 60f, FixedStep = 0.02f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly HashSet<GameObject> keep = new HashSet<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Contact> contacts = new List<Contact>();
        internal static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Func<Object>> resources = new Dictionary<string, Func<Object>>();
        internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static bool detached, building;
        internal static int frame;
        internal static double clock, realClock, fixedClock;
        internal static string pendingScene;
        internal static AsyncOperation pendingAsync;

        internal static IEnumerable<GameObject> AllObjects()
        {
            var stack = new Stack<GameObject>(roots.AsEnumerable().Reverse());
            while (stack.Count > 0)
            {
                GameObject go = stack.Pop();
                if (go.destroyed) continue;
                yield return go;
                for (int i = go.transform.children.Count - 1; i >= 0; i--) stack.Push(go.transform.children[i].gameObject);
            }
        }

        static List<MonoBehaviour> Live()
        {
            return AllObjects().ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(m => m.awoken && m.enabled).ToList();
        }

        // ---- messages -------------------------------------------------------------------------

        static MethodInfo Method(Type type, string name, int args)
        {
            string key = type.FullName + "." + name + "/" + args;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            methods[key] = m;
            return m;
        }

        internal static void Send(MonoBehaviour target, string name, params object[] args)
        {
            MethodInfo m = Method(target.GetType(), name, args.Length);
            if (m == null) return;
            try
            {
                object result = m.Invoke(target, args);
                if (result is IEnumerator routine) StartCoroutine(target, routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException, target, name); }
        }

        static void Report(Exception e, MonoBehaviour target, string where)
        {
            string line = e.GetType().Name + " in " + (target is null ? "" : target.GetType().Name + ".") + where + ": " + e.Message;
            Host.errors.Add(line);
            Host.Say("exception: " + line);
        }

        // Contact and particle messages go to every script on the object, enabled or not.
        internal static void SendAll(GameObject go, string name, object arg)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
                if (m.awoken && !m.destroyed) Send(m, name, arg);
        }

        // ---- lifecycle ------------------------------------------------------------------------

        internal static void Wake(Component c)
        {
            var a = c as AudioSource;
            if (a != null && a.playOnAwake && a.enabled && !a.isPlaying) a.Play();
            var m = c as MonoBehaviour;
            if (m == null || m.destroyed) return;
            if (!m.awoken) { m.awoken = true; Send(m, "Awake"); }
            if (m.enabled && !m.live && m.gameObject.activeInHierarchy) { m.live = true; Send(m, "OnEnable"); }
        }

        internal static void Disable(Behaviour b)
        {
            var m = b as MonoBehaviour;
            if (m != null && m.live) { m.live = false; Send(m, "OnDisable"); }
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToList())
            {
                if (!go.activeInHierarchy) return;
                Wake(c);
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeInHierarchy) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
            {
                Disable(m);
                coroutines.RemoveAll(c => c.owner == m);
            }
            foreach (Transform child in go.transform.children.ToList()) Deactivate(child.gameObject);
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            if (building) return;
            bool now = go.activeInHierarchy;
            if (!was && now) Activate(go);
            else if (was && !now) Deactivate(go);
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            doomed.Add(new KeyValuePair<Object, double>(obj, clock + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            var go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToList()) DestroyNow(c);
                go.destroyed = true;
                if (go.transform.parentTransform is null) roots.Remove(go);
                else go.transform.parentTransform.children.Remove(go.transform);
                keep.Remove(go);
                contacts.RemoveAll(c => c.a == go || c.b == go);
                return;
            }
            var comp = (Component)obj;
            var m = comp as MonoBehaviour;
            if (m != null && m.awoken)
            {
                Disable(m);
                Send(m, "OnDestroy");
            }
            comp.destroyed = true;
            comp.gameObject.components.Remove(comp);
            coroutines.RemoveAll(c => c.owner == comp);
            invokes.RemoveAll(i => i.target == comp);
        }

        // ---- coroutines and invokes ---------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e, co.owner, "coroutine"); more = false; }
            if (!more) { co.done = true; coroutines.Remove(co); return; }
            co.waitingFor = co.routine.Current;
            co.frame = frame;
            if (co.waitingFor is WaitForSeconds w) co.until = clock + w.seconds;
            if (co.waitingFor is IEnumerator nested) co.waitingFor = StartCoroutine(co.owner, nested);
        }

        static bool Ready(Coroutine co)
        {
            object w = co.waitingFor;
            if (w is WaitForSeconds) return clock >= co.until - 1e-6 && frame > co.frame;
            if (w is AsyncOperation op) return op.isDone;
            if (w is Coroutine other) return other.done;
            return frame > co.frame;
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float rate)
        {
            invokes.Add(new Invocation { target = target, method = method, next = clock + delay, rate = rate });
        }

        static void RunInvokes()
        {
            while (true)
            {
                Invocation due = invokes.Where(i => i.next <= clock + 1e-6).OrderBy(i => i.next).FirstOrDefault();
                if (due == null) return;
                if (due.rate > 0) due.next += due.rate; else invokes.Remove(due);
                // An object hidden in the hierarchy misses its calls; its schedule goes on.
                if (!due.target.destroyed && due.target.gameObject.activeInHierarchy) Send(due.target, due.method);
            }
        }

        // ---- scenes and resources -------------------------------------------------------------

        internal static void SwitchScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build)) { Debug.LogError("Scene '" + name + "' couldn't be loaded"); return; }
            foreach (GameObject root in roots.ToList()) if (!keep.Contains(root)) DestroyNow(root);
            contacts.Clear();
            Application.loadedLevelName = name;
            building = true;
            try { build(); }
            finally { building = false; }
            Host.Say("scene: " + name);
            foreach (GameObject root in roots.ToList()) if (root.activeSelf) Activate(root);
        }

        internal static Object Load(string path)
        {
            Object o;
            if (loaded.TryGetValue(path, out o)) return o;
            Func<Object> make;
            if (!resources.TryGetValue(path, out make)) return null;
            bool was = detached;
            detached = true;
            try { o = make(); }
            finally { detached = was; }
            loaded[path] = o;
            return o;
        }

        internal static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            bool was = detached;
            detached = true;
            GameObject copy;
            try { copy = Clone(source, map); }
            finally { detached = was; }
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            copy.inScene = true;
            roots.Add(copy);
            if (!building && copy.activeInHierarchy) Activate(copy);
            return map[original];
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.active = source.activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.local = source.transform.local;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.eulerAngles = source.transform.eulerAngles;
            if (source.transform is RectTransform r)
            {
                ((RectTransform)copy.transform).anchoredPosition = r.anchoredPosition;
                ((RectTransform)copy.transform).sizeDelta = r.sizeDelta;
            }
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                var d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.gameObject = copy;
                copy.components.Add(d);
                map[c] = d;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject cc = Clone(child.gameObject, map);
                cc.transform.parentTransform = copy.transform;
                copy.transform.children.Add(cc.transform);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field declared below the engine base classes is copied, including
            // private and non-serialized ones. An array is shared with the original unless it
            // holds objects from the cloned tree. Unity's Instantiate copies only serialized
            // fields and gives the copy its own arrays.
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    Object mapped;
                    if (v is Object o && map.TryGetValue(o, out mapped)) v = mapped;
                    else if (v is Object[] array && array.Any(x => !(x is null) && map.ContainsKey(x)))
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++) if (!(copy[i] is null) && map.TryGetValue(copy[i], out mapped)) copy[i] = mapped;
                        v = copy;
                    }
                    f.SetValue(to, v);
                }
            if (from is Behaviour b) ((Behaviour)to).isEnabled = b.isEnabled;
        }

        // ---- the frame ------------------------------------------------------------------------

        static void Starts()
        {
            foreach (MonoBehaviour m in Live())
                if (!m.started && !m.destroyed && m.enabled && m.gameObject.activeInHierarchy) { m.started = true; Send(m, "Start"); }
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour m in Live())
                if (m.started && !m.destroyed && m.enabled && m.gameObject.activeInHierarchy) Send(m, message);
        }

        internal static void Frame()
        {
            frame++;
            float step = FrameTime * Time.timeScale;
            realClock += FrameTime;
            clock += step;
            Starts();
            fixedClock += step;
            while (fixedClock >= FixedStep - 1e-6)
            {
                fixedClock -= FixedStep;
                Time.deltaTime = FixedStep;
                Each("FixedUpdate");
                Physics();
            }
            Time.time = (float)clock;
            Time.deltaTime = step;
            Starts();
            Each("Update");
            RunInvokes();
            foreach (Coroutine co in coroutines.ToList())
                if (coroutines.Contains(co) && Ready(co)) Step(co);
            Each("OnGUI");
            Input.down.Clear();
            EndOfFrame();
        }

        static void Physics()
        {
            foreach (Contact c in contacts.ToList())
            {
                if (c.a.destroyed || c.b.destroyed) { contacts.Remove(c); continue; }
                if (c.trigger) Touch(c.a, c.b, "OnTriggerStay2D");
                else Collide(c, "OnCollisionStay2D");
            }
        }

        internal static void Touch(GameObject a, GameObject b, string message)
        {
            SendAll(a, message, b.GetComponent<Collider2D>());
            SendAll(b, message, a.GetComponent<Collider2D>());
        }

        internal static void Collide(Contact c, string message)
        {
            // The contact point is the midpoint of the two objects' positions, and the second
            // object gets the relative velocity reversed. Unity reports the real contact points
            // found by its physics.
            Vector3 point = (c.a.transform.position + c.b.transform.position) * 0.5f;
            SendAll(c.a, message, new Collision2D(c.b.GetComponent<Collider2D>(), point, c.velocity));
            SendAll(c.b, message, new Collision2D(c.a.GetComponent<Collider2D>(), point, new Vector2(-c.velocity.x, -c.velocity.y)));
        }

        static void EndOfFrame()
        {
            foreach (var d in doomed.ToList())
                if (d.Value <= clock + 1e-6) { doomed.Remove(d); DestroyNow(d.Key); }
            if (pendingAsync != null)
            {
                AsyncOperation op = pendingAsync;
                // Loading is faked: progress rises by 0.3 at each end of frame and is capped at
                // 0.9. The scene switches at the first end of frame after that where
                // allowSceneActivation is true, with no real loading work behind it.
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
                else if (op.allowSceneActivation) { pendingAsync = null; SwitchScene(op.scene); op.progress = 1f; op.isDone = true; }
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                SwitchScene(name);
            }
        }

        internal static void Pointer(GameObject go, Action<Component> call)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component m in go.components.ToList())
            {
                try { call(m); }
                catch (Exception e) { Report(e, m as MonoBehaviour, "pointer"); }
            }
        }
    }
}
