// The stand-in engine's own runtime and its surface for the host (example/) and the tests. It
// stands in for the Unity player loop; nothing in it is Unity API.
//
// Host API:
//   SceneBuilder            Func<string, bool>: builds scene NAME (return false for an unknown one).
//                           Application.LoadLevel(name) destroys every object not kept by
//                           DontDestroyOnLoad, sets Application.loadedLevelName, then calls it
//                           inside BuildScene. Called during a frame or a load, the load happens
//                           at the end of that frame or load; called by the host between frames,
//                           at once. An unknown
//                           scene does not throw: it is logged with Debug.LogError and recorded in
//                           Exceptions (the old scene is already gone).
//   BuildScene(build)       objects created and components added inside build get no Awake/OnEnable
//                           until build returns; then all active ones get Awake+OnEnable. Nests.
//   BuildPrefab(build)      runs build; the GameObject it returns (and everything created inside)
//                           stays inert: not in the scene, not found by Find*, gets no messages.
//   RegisterPrefab(path, p) makes p inert and lets Resources.Load(path) return it. Instantiate of
//                           a prefab makes a live copy.
//   Frame()                 one frame: Start for new scripts, EngineFixedUpdate + FixedUpdate (one
//                           fixed step of 0.02 s), Update, coroutines, Invoke timers, LateUpdate,
//                           end-of-frame destroys, scene loads; then the frame's input is cleared.
//   Reset()                 for tests: every object is destroyed (OnDisable, OnDestroy) as when play stops,
//                           prefabs, timers, coroutines, loads, time, input and Exceptions are
//                           cleared, PlayerPrefs reload from their file. SceneBuilder is kept.
//   Input.SetKeyDown/SetKeyUp(KeyCode), Input.SetTouches(params Touch[]), Input.SetAcceleration(v):
//                           input for the coming frame. Key down/up events and touches last one
//                           frame; the acceleration stays until changed.
//   SendTrigger(a, b, enter)   OnTriggerEnter/Exit(Collider) to the scripts of each object with the
//                           other's collider (nothing to a side whose partner has no collider), and
//                           to the object of its collider's attached rigidbody if different.
//   SendCollision(a, b, speed) OnCollisionEnter(Collision) to both, as if a moved into b at speed:
//                           each gets the other's velocity less its own (a's points from b back
//                           to a, b's the reverse) and one contact point midway.
//                           Neither contact happens while either object is inactive.
//   Roots(includeInactive)  the root objects of the scene (active ones only by default).
//   Exceptions              exceptions thrown by messages, coroutines and invokes (each is also
//                           logged with Debug.LogError and does not stop the frame).
//   QuitRequested           set by Application.Quit().
//   PrefsPath               the PlayerPrefs file: $GAME_PREFS, else playerprefs.txt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static Func<string, bool> SceneBuilder;
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static bool QuitRequested { get; internal set; }
        public static string PrefsPath { get { return PlayerPrefs.FilePath; } }

        sealed class InvokeTimer
        {
            public MonoBehaviour target;
            public string name;
            public double due;
            public float repeat;
        }

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();
        static readonly List<Object> s_DestroyQueue = new List<Object>();
        static readonly List<KeyValuePair<Object, double>> s_TimedDestroys = new List<KeyValuePair<Object, double>>();
        static readonly HashSet<Object> s_Dying = new HashSet<Object>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeTimer> s_Invokes = new List<InvokeTimer>();
        static readonly List<AsyncOperation> s_Loads = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        static string s_PendingLevel;
        static int s_DeferDepth, s_InertDepth;
        static bool s_InFrame, s_Loading;
        internal static string s_LoadedLevel = "";

        // ---- host surface ----

        public static void BuildScene(Action build)
        {
            s_DeferDepth++;
            try { build(); }
            finally { s_DeferDepth--; }
            if (s_DeferDepth == 0)
                foreach (GameObject go in s_Objects.ToArray())
                    if (go.transform.m_Parent == null) Refresh(go);
        }

        public static GameObject BuildPrefab(Func<GameObject> build)
        {
            GameObject root;
            s_InertDepth++;
            try { root = build(); }
            finally { s_InertDepth--; }
            MakeInert(root);
            return root;
        }

        public static void RegisterPrefab(string path, GameObject prefab)
        {
            MakeInert(prefab);
            s_Prefabs[path] = prefab;
        }

        public static IEnumerable<GameObject> Roots(bool includeInactive = false)
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.transform.m_Parent == null && (includeInactive || go.m_ActiveSelf)) yield return go;
        }

        public static void Frame()
        {
            s_InFrame = true;
            Time.Advance();
            foreach (Component c in LiveComponents())
                if (c is MonoBehaviour && c.m_OnState) EnsureStarted((MonoBehaviour)c);
            // Each frame runs exactly one physics hook pass and one FixedUpdate. Unity instead
            // runs as many fixed steps as the elapsed time needs, which can be none or several in
            // one frame.
            foreach (Component c in LiveComponents())
            {
                if (!c.m_OnState || c.m_Destroyed) continue;
                try { c.EngineFixedUpdate(); }
                catch (Exception e) { Report(e); }
            }
            RunMessage("FixedUpdate");
            RunMessage("Update");
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Destroyed || !co.m_Owner.m_GameObject.activeInHierarchy) { Stop(co); continue; }
                if (co.m_LastStepFrame != Time.frameCount && Ready(co)) Step(co);
            }
            foreach (InvokeTimer t in s_Invokes.ToArray())
            {
                if (t.target.m_Destroyed) { s_Invokes.Remove(t); continue; }
                if (Time.s_Time < t.due - 1e-6) continue;
                if (t.repeat > 0f) t.due += t.repeat;
                else s_Invokes.Remove(t);
                MethodInfo m = FindMethod(t.target.GetType(), t.name);
                if (m == null) Debug.LogError("Trying to Invoke method: " + t.target.GetType().Name + "." + t.name + " couldn't be called.");
                else Call(t.target, m, null);
            }
            RunMessage("LateUpdate");
            RunDestroys();
            // Load progress here follows no real work: it rises by 0.3 a frame until it reaches
            // 0.9. The scene is built on the next frame where allowSceneActivation is true. A load
            // started in frame N is at 0.3, 0.6 and 0.9 over frames N to N+2, and builds in N+3 at
            // the earliest. Unity's progress tracks the actual loading.
            foreach (AsyncOperation op in s_Loads.ToArray())
            {
                if (op.progress >= 0.9f && op.allowSceneActivation)
                {
                    s_Loads.Remove(op);
                    DoLoad(op.m_Scene);
                    op.progress = 1f;
                    op.isDone = true;
                }
                else op.progress = Math.Min(0.9f, op.progress + 0.3f);
            }
            RunPendingLoads();
            RunDestroys();
            Input.EndFrame();
            s_InFrame = false;
        }

        public static void Reset()
        {
            // As when play stops: the objects get OnDisable and OnDestroy first.
            foreach (GameObject go in Roots(true)) DestroyNow(go);
            foreach (GameObject go in s_Objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            foreach (GameObject go in s_Prefabs.Values) go.m_Destroyed = true;
            s_Objects.Clear();
            s_Prefabs.Clear();
            s_DestroyQueue.Clear();
            s_TimedDestroys.Clear();
            s_Dying.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Loads.Clear();
            s_PendingLevel = null;
            s_DeferDepth = s_InertDepth = 0;
            s_InFrame = s_Loading = false;
            s_LoadedLevel = "";
            Exceptions.Clear();
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Reload();
            Resources.ClearCache();
        }

        /// <summary>
        /// Neither isTrigger nor a Rigidbody is checked here. Unity sends trigger messages only
        /// when one of the colliders is a trigger and at least one side has a Rigidbody.
        /// </summary>
        public static void SendTrigger(GameObject a, GameObject b, bool enter)
        {
            if (!a.activeInHierarchy || !b.activeInHierarchy) return;
            string msg = enter ? "OnTriggerEnter" : "OnTriggerExit";
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            DeliverWithBody(a, ca, msg, cb);
            DeliverWithBody(b, cb, msg, ca);
        }

        /// <summary>
        /// The message reaches each side even when that side has no Collider; Collision.collider is
        /// then null for the other side. Unity reports a collision only between two colliders, one
        /// of which belongs to a non-kinematic Rigidbody.
        /// </summary>
        public static void SendCollision(GameObject a, GameObject b, float speed)
        {
            if (!a.activeInHierarchy || !b.activeInHierarchy) return;
            Vector3 pa = a.transform.position, pb = b.transform.position;
            Vector3 dir = pb - pa;
            dir = dir.sqrMagnitude > 0f ? dir.normalized : Vector3.forward;
            Vector3 point = (pa + pb) * 0.5f;
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            DeliverWithBody(a, ca, "OnCollisionEnter", new Collision(b, cb, -dir * speed, new ContactPoint(point, -dir, ca, cb)));
            DeliverWithBody(b, cb, "OnCollisionEnter", new Collision(a, ca, dir * speed, new ContactPoint(point, dir, cb, ca)));
        }

        // ---- engine internals ----

        static void DeliverWithBody(GameObject self, Collider own, string msg, object arg)
        {
            if (arg == null || !self.activeInHierarchy) return;
            self.SendMessage(msg, arg);
            Rigidbody rb = own != null ? own.attachedRigidbody : null;
            if (rb != null && rb.gameObject != self) rb.gameObject.SendMessage(msg, arg);
        }

        internal static void Register(GameObject go)
        {
            if (s_InertDepth > 0) go.m_Inert = true;
            else s_Objects.Add(go);
        }

        static void MakeInert(GameObject go)
        {
            go.m_Inert = true;
            s_Objects.Remove(go);
            foreach (Transform child in go.transform.m_Children) MakeInert(child.m_GameObject);
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in s_Objects.ToArray()) if (!go.m_Destroyed) yield return go;
        }

        static List<Component> LiveComponents()
        {
            List<Component> list = new List<Component>();
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.activeInHierarchy)
                    foreach (Component c in go.m_Components) if (!c.m_Destroyed) list.Add(c);
            return list;
        }

        static void RunMessage(string msg)
        {
            foreach (Component c in LiveComponents())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || !mb.m_OnState || mb.m_Destroyed) continue;
                EnsureStarted(mb);
                if (!mb.m_OnState || mb.m_Destroyed) continue;
                Send(mb, msg, null);
            }
        }

        static void EnsureStarted(MonoBehaviour mb)
        {
            if (mb.m_Started) return;
            mb.m_Started = true;
            MethodInfo m = FindMethod(mb.GetType(), "Start");
            if (m == null) return;
            IEnumerator routine = Call(mb, m, null) as IEnumerator;
            if (routine != null) StartCoroutine(mb, routine, null);
        }

        internal static void Refresh(GameObject go)
        {
            if (go == null || go.m_Inert || s_DeferDepth > 0) return;
            foreach (Component c in go.m_Components.ToArray()) ApplyState(c);
            foreach (Transform child in go.transform.m_Children.ToArray()) Refresh(child.m_GameObject);
        }

        internal static void RefreshComponent(Component c)
        {
            if ((object)c.m_GameObject == null || c.m_GameObject.m_Inert || s_DeferDepth > 0) return;
            ApplyState(c);
        }

        static void ApplyState(Component c)
        {
            if (c.m_Destroyed || c.m_GameObject.m_Destroyed) return;
            if (!c.m_Awoken && c.m_GameObject.activeInHierarchy)
            {
                c.m_Awoken = true;
                if (c is MonoBehaviour) Send(c, "Awake", null);
            }
            if (c.m_Destroyed) return;
            bool active = c.m_GameObject.activeInHierarchy;
            if (!active && c is MonoBehaviour) s_Coroutines.RemoveAll(co => (object)co.m_Owner == c && MarkDone(co));
            bool want = active && c.m_Awoken && (!(c is Behaviour) || ((Behaviour)c).m_Enabled);
            if (want == c.m_OnState) return;
            c.m_OnState = want;
            if (c is MonoBehaviour) Send(c, want ? "OnEnable" : "OnDisable", null);
        }

        // ---- messages ----

        internal static MethodInfo FindMethod(Type type, string name)
        {
            MethodInfo found;
            if (s_Methods.TryGetValue((type, name), out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1
                        && (found == null || m.GetParameters().Length < found.GetParameters().Length)) found = m;
            s_Methods[(type, name)] = found;
            return found;
        }

        static object Call(object target, MethodInfo m, object arg)
        {
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            catch (ArgumentException e) { Report(e); }
            return null;
        }

        static void Send(Component c, string name, object arg)
        {
            MethodInfo m = FindMethod(c.GetType(), name);
            if (m != null) Call(c, m, arg);
        }

        internal static void SendMessageTo(MonoBehaviour mb, string name, object arg) { Send(mb, name, arg); }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogError(e.ToString());
        }

        // ---- coroutines and invokes ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            if (!owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Owner = owner, m_Routine = routine, m_Name = name };
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            co.m_LastStepFrame = Time.frameCount;
            bool more;
            try { more = co.m_Routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { Stop(co); return; }
            co.m_Wait = co.m_Routine.Current;
            WaitForSeconds w = co.m_Wait as WaitForSeconds;
            if (w != null) co.m_WaitUntil = Time.s_Time + w.m_Seconds;
        }

        static bool Ready(Coroutine co)
        {
            // Any other yielded value, null included, resumes on the next frame's coroutine pass
            // after Update. Unity resumes WaitForFixedUpdate after the fixed step and
            // WaitForEndOfFrame at the end of the same frame.
            if (co.m_Wait is WaitForSeconds) return Time.s_Time >= co.m_WaitUntil - 1e-6;
            if (co.m_Wait is AsyncOperation) return ((AsyncOperation)co.m_Wait).isDone;
            if (co.m_Wait is Coroutine) return ((Coroutine)co.m_Wait).m_Done;
            return true;
        }

        static bool MarkDone(Coroutine co) { co.m_Done = true; return true; }

        static void Stop(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            s_Coroutines.RemoveAll(co => co.m_Owner == (object)owner && co.m_Name == name && MarkDone(co));
        }

        internal static void AddInvoke(MonoBehaviour target, string name, float time, float repeat)
        {
            s_Invokes.Add(new InvokeTimer { target = target, name = name, due = Time.s_Time + time, repeat = repeat });
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj)
        {
            if (!s_DestroyQueue.Contains(obj)) s_DestroyQueue.Add(obj);
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            if (t <= 0f) QueueDestroy(obj);
            else s_TimedDestroys.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, double> kv in s_TimedDestroys.ToArray())
                if (Time.s_Time >= kv.Value - 1e-6) { s_TimedDestroys.Remove(kv); QueueDestroy(kv.Key); }
            while (s_DestroyQueue.Count > 0)
            {
                Object[] list = s_DestroyQueue.ToArray();
                s_DestroyQueue.Clear();
                foreach (Object o in list) if (!o.m_Destroyed) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!s_Dying.Add(obj)) return;
            try
            {
                GameObject go = obj as GameObject;
                Component comp = obj as Component;
                if (go != null)
                {
                    List<GameObject> all = new List<GameObject>();
                    Collect(go, all);
                    foreach (GameObject g in all)
                        foreach (Component c in g.m_Components.ToArray()) Disable(c);
                    foreach (GameObject g in all)
                        foreach (Component c in g.m_Components.ToArray())
                            if (c.m_Awoken && !c.m_Destroyed && c is MonoBehaviour) Send(c, "OnDestroy", null);
                    foreach (GameObject g in all)
                    {
                        g.m_Destroyed = true;
                        foreach (Component c in g.m_Components) c.m_Destroyed = true;
                        s_Objects.Remove(g);
                    }
                    Transform parent = go.transform.m_Parent;
                    if (parent != null) parent.m_Children.Remove(go.transform);
                }
                else if (comp != null)
                {
                    if (comp is Transform) { Debug.LogError("Destroying the Transform of '" + comp.name + "' is not allowed."); return; }
                    Disable(comp);
                    if (comp.m_Awoken && comp is MonoBehaviour) Send(comp, "OnDestroy", null);
                    comp.m_Destroyed = true;
                    comp.m_GameObject.m_Components.Remove(comp);
                }
                else obj.m_Destroyed = true;
            }
            finally { s_Dying.Remove(obj); }
        }

        static void Disable(Component c)
        {
            if (!c.m_OnState) return;
            c.m_OnState = false;
            if (c is MonoBehaviour) Send(c, "OnDisable", null);
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform.m_Children) Collect(child.m_GameObject, all);
        }

        // ---- scenes ----

        internal static void LoadLevel(string name)
        {
            s_PendingLevel = name;
            if (!s_InFrame && !s_Loading) { RunPendingLoads(); RunDestroys(); }
        }

        static void RunPendingLoads()
        {
            while (s_PendingLevel != null)
            {
                string level = s_PendingLevel;
                s_PendingLevel = null;
                DoLoad(level);
            }
        }

        internal static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation { m_Scene = name };
            s_Loads.Add(op);
            return op;
        }

        static void DoLoad(string name)
        {
            // The current scene is destroyed before the builder is asked, so an unknown name
            // leaves only DontDestroyOnLoad objects. Unity logs an error for a scene it cannot
            // load and keeps the current one.
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_DontDestroyOnLoad) DestroyNow(go);
            s_LoadedLevel = name;
            bool ok = false;
            s_Loading = true;
            try { BuildScene(() => ok = SceneBuilder != null && SceneBuilder(name)); }
            finally { s_Loading = false; }
            if (!ok) Report(new ArgumentException("Level '" + name + "' couldn't be loaded: the host knows no such scene."));
        }

        internal static GameObject FindPrefab(string path)
        {
            GameObject go;
            return s_Prefabs.TryGetValue(path, out go) ? go : null;
        }

        internal static Object FindOfType(Type type)
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (Component c in go.m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original)
        {
            GameObject src = original as GameObject ?? ((Component)original).m_GameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root;
            s_DeferDepth++;
            try
            {
                root = CloneTree(src, null, map);
                root.name = src.name + "(Clone)";
                root.transform.m_LocalPosition = src.transform.position;
                root.transform.m_LocalRotation = src.transform.rotation;
                foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                    if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, typeof(Component), map, 0);
            }
            finally { s_DeferDepth--; }
            Refresh(root);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(src.name);
            map[src] = go;
            map[src.transform] = go.transform;
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.layer = src.layer;
            go.tag = src.tag;
            Transform t = go.transform;
            t.m_LocalPosition = src.transform.m_LocalPosition;
            t.m_LocalRotation = src.transform.m_LocalRotation;
            t.m_LocalScale = src.transform.m_LocalScale;
            if (parent != null) { t.m_Parent = parent; parent.m_Children.Add(t); }
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.m_GameObject = go;
                go.m_Components.Add(nc);
                map[c] = nc;
            }
            foreach (Transform child in src.transform.m_Children)
                if (!child.m_Destroyed) CloneTree(child.m_GameObject, t, map);
            return go;
        }

        // Copies what Unity serializes: public and [SerializeField] fields (not [NonSerialized]) of the
        // game's types, every field of the stand-in engine's own types (namespace UnityEngine).
        static void CopyFields(object src, object dst, Type stopAt, Dictionary<object, object> map, int depth)
        {
            for (Type t = src.GetType(); t != null && t != stopAt && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
            {
                bool all = t.Namespace == "UnityEngine";
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!all && (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))) continue;
                    object copy;
                    if (CopyValue(f.GetValue(src), map, depth, all, out copy)) f.SetValue(dst, copy);
                }
            }
        }

        static bool CopyValue(object v, Dictionary<object, object> map, int depth, bool all, out object copy)
        {
            copy = v;
            if (v == null) return true;
            Type vt = v.GetType();
            if (vt.IsPrimitive || vt.IsEnum || v is string || v is decimal) return true;
            Object o = v as Object;
            if (o != null) { object m; if (map.TryGetValue(o, out m)) copy = m; return true; }
            Array arr = v as Array;
            if (arr != null)
            {
                if (arr.Rank != 1) return all;
                Array na = Array.CreateInstance(vt.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    object e;
                    if (CopyValue(arr.GetValue(i), map, depth, all, out e)) na.SetValue(e, i);
                }
                copy = na;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(vt);
                foreach (object item in (IList)v)
                {
                    object e;
                    nl.Add(CopyValue(item, map, depth, all, out e) ? e : null);
                }
                copy = nl;
                return true;
            }
            if (vt.Assembly != typeof(object).Assembly && !(vt.Namespace ?? "").StartsWith("System") && !typeof(Delegate).IsAssignableFrom(vt)
                && (vt.Namespace == "UnityEngine" || vt.IsDefined(typeof(SerializableAttribute), false)))
            {
                if (vt.IsValueType && vt.Namespace == "UnityEngine") return true;
                if (depth >= 10) return false;
                object nv = vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(vt, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(vt);
                CopyFields(v, nv, null, map, depth + 1);
                copy = nv;
                return true;
            }
            return all;
        }
    }
}
