// Stand-in for the Unity player loop (no Unity counterpart by this name): the host the example and
// the tests drive. It keeps every object, builds and loads scenes, runs the object lifecycle
// (Awake, OnEnable, Start, OnDisable, OnDestroy) and steps frames of fixed game time.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Game seconds one Step lasts (also Time.fixedDeltaTime: one FixedUpdate per frame).</summary>
        public static float FrameTime = 0.02f;

        /// <summary>Where Debug.Log/LogWarning/LogError and caught exceptions go.</summary>
        public static Action<string> Log = Console.WriteLine;

        /// <summary>Exceptions caught in callbacks since the last Reset (the frame went on).</summary>
        public static int ExceptionCount;

        struct SceneEntry { public string name; public Action build; }

        static readonly Dictionary<int, SceneEntry> scenes = new Dictionary<int, SceneEntry>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> components = new List<Component>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<Object, double>> timedDestroys = new List<KeyValuePair<Object, double>>();
        static bool listsDirty;
        static bool building;
        static bool inFrame;
        static bool quitting;
        static int callDepth;
        static int pendingScene = -1;
        internal static Scene activeScene = new Scene(-1);

        internal static bool Building { get { return building; } }

        // ---- scenes ----

        /// <summary>Registers a scene: build() makes its objects (new GameObject, AddComponent, fields).</summary>
        public static void RegisterScene(int buildIndex, string name, Action build)
        {
            scenes[buildIndex] = new SceneEntry { name = name, build = build };
        }

        /// <summary>Loads a scene: at the end of the running frame, or at once outside a frame.</summary>
        public static void LoadScene(int buildIndex)
        {
            if (!scenes.ContainsKey(buildIndex))
            {
                Debug.LogError("Scene with build index " + buildIndex + " couldn't be loaded because it has not been added to the build settings");
                return;
            }
            pendingScene = buildIndex;
            if (!inFrame && callDepth == 0 && !building) FinishOutsideFrame();
        }

        static void LoadSceneNow(int buildIndex)
        {
            SceneEntry entry = scenes[buildIndex];
            FlushDestroys(true);
            foreach (GameObject go in objects.ToArray())
                if (!go.hostDestroyed && !go.hostPrefab && go.transform.parent == null && !go.hostDontDestroy)
                    DestroyNow(go);
            Compact();
            // The Timing runner belongs to the scene, so its coroutines end with it.
            MovementEffects.Timing.HostClear();

            activeScene = new Scene(buildIndex);
            Time.levelLoadTime = Time.timeD;
            int first = objects.Count;
            building = true;
            try { entry.build(); }
            catch (Exception e) { ReportException(e, "building scene " + entry.name); }
            finally { building = false; }

            List<GameObject> made = new List<GameObject>();
            for (int i = first; i < objects.Count; i++)
            {
                GameObject go = objects[i];
                if (!go.hostBuilding) continue;
                go.hostBuilding = false;
                made.Add(go);
            }
            callDepth++;
            foreach (GameObject go in made)
                if (!go.hostDestroyed && !go.hostAwakeState && !go.hostPrefab && go.activeInHierarchy) Activate(go);
            SceneManager.RaiseSceneLoaded(activeScene);
            callDepth--;
        }

        /// <summary>Marks root and its whole hierarchy as a prefab: outside every scene, never woken or found.</summary>
        public static void MakePrefab(GameObject root)
        {
            foreach (GameObject go in Tree(root))
            {
                go.hostPrefab = true;
                go.hostBuilding = false;
                go.hostDontDestroy = false;
                if (go.hostAwakeState)
                {
                    go.hostAwakeState = false;
                    foreach (Component c in go.hostComponents) c.hostEnabledState = false;
                }
                foreach (Component c in go.hostComponents)
                    if (c is MonoBehaviour) Scheduler.RemoveAll((MonoBehaviour)c);
            }
            listsDirty = true;
        }

        // ---- frames ----

        /// <summary>One frame of FrameTime game seconds.</summary>
        public static void Step()
        {
            if (inFrame) throw new InvalidOperationException("Host.Step called inside a frame");
            inFrame = true;
            try
            {
                Time.frameCount++;
                Time.unscaledDeltaTime = FrameTime;
                Time.unscaledTimeD += FrameTime;
                Time.deltaTime = FrameTime * Time.timeScale;
                Time.timeD += Time.deltaTime;

                RunStarts();
                while (Time.fixedTimeD + FrameTime <= Time.timeD + 1e-7)
                {
                    Time.fixedTimeD += FrameTime;
                    float dt = Time.deltaTime;
                    Time.deltaTime = FrameTime;
                    Time.inFixedStep = true;
                    RunPhase(Phase.FixedUpdate);
                    Physics.HostStep(FrameTime);
                    Time.inFixedStep = false;
                    Time.deltaTime = dt;
                }
                RunStarts();
                RunPhase(Phase.Update);
                Scheduler.RunCoroutines();
                MovementEffects.Timing.HostRun();
                Scheduler.RunInvokes();
                RunHostUpdates(Time.deltaTime);
                RunPhase(Phase.LateUpdate);
                FlushDestroys(false);
            }
            finally
            {
                inFrame = false;
            }
            FinishOutsideFrame();
        }

        /// <summary>Steps until that much game (unscaled) time has passed.</summary>
        public static void Run(float seconds)
        {
            double end = Time.unscaledTimeD + seconds - FrameTime * 0.5;
            while (Time.unscaledTimeD < end) Step();
        }

        /// <summary>Drops every object and all scheduled work (no callbacks), clears input and time,
        /// points PlayerPrefs at dataPath and reloads it, seeds Random with 1.</summary>
        public static void Reset(string dataPath)
        {
            foreach (GameObject go in objects) Forget(go);
            objects.Clear();
            components.Clear();
            destroyQueue.Clear();
            timedDestroys.Clear();
            listsDirty = false;
            pendingScene = -1;
            building = false;
            quitting = false;
            callDepth = 0;
            activeScene = new Scene(-1);
            Scheduler.Clear();
            MovementEffects.Timing.HostClear();
            Physics.HostClear();
            SceneManager.HostClear();
            Input.HostClear();
            Time.HostClear();
            RenderSettings.HostReset();
            QualitySettings.HostReset();
            AudioListener.HostReset();
            UnityEngine.Advertisements.Advertisement.HostReset();
            ExceptionCount = 0;
            Application.dataPathOverride = dataPath;
            PlayerPrefs.HostReload();
            Random.InitState(1);
        }

        static void Forget(GameObject go)
        {
            go.hostDestroyed = true;
            foreach (Component c in go.hostComponents) c.hostDestroyed = true;
        }

        /// <summary>Quits the game: every object is destroyed (OnDisable, OnDestroy), then PlayerPrefs saved.</summary>
        public static void Quit()
        {
            // Unlike Unity's quit, no OnApplicationQuit is called before the objects get OnDisable
            // and OnDestroy.
            if (quitting) return;
            quitting = true;
            callDepth++;
            try
            {
                FlushDestroys(true);
                foreach (GameObject go in objects.ToArray())
                    if (!go.hostDestroyed && !go.hostPrefab && go.transform.parent == null) DestroyNow(go);
                FlushDestroys(true);
                Compact();
                Scheduler.Clear();
                MovementEffects.Timing.HostClear();
                pendingScene = -1;
            }
            finally
            {
                callDepth--;
                quitting = false;
            }
            PlayerPrefs.Save();
        }

        /// <summary>An object of the loaded scenes by name, active or not (what the start's `show` reads).</summary>
        public static GameObject FindAny(string name)
        {
            foreach (GameObject go in LiveObjects())
                if (go.name == name) return go;
            return null;
        }

        /// <summary>Names a layer for LayerMask.NameToLayer.</summary>
        public static void SetLayer(int layer, string name) { LayerMask.SetName(layer, name); }

        // What is left when a frame (or a call from outside a frame) ends: queued destroys, a scene load.
        static void FinishOutsideFrame()
        {
            if (inFrame || callDepth > 0 || building) return;
            callDepth++;
            try
            {
                FlushDestroys(true);
                while (pendingScene >= 0)
                {
                    int index = pendingScene;
                    pendingScene = -1;
                    LoadSceneNow(index);
                    FlushDestroys(true);
                }
            }
            finally { callDepth--; }
        }

        // Calls from outside into the game (SendMessage from the example) end like a frame does.
        internal static void EnterCall() { callDepth++; }

        internal static void LeaveCall()
        {
            callDepth--;
            if (callDepth == 0 && !inFrame) FinishOutsideFrame();
        }

        // ---- registry ----

        internal static void Register(GameObject go)
        {
            if (building || Cloner.cloning > 0) go.hostBuilding = true;
            else go.hostAwakeState = true; // a new object is active at once (it has no scripts yet)
            objects.Add(go);
        }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            for (int i = 0; i < objects.Count; i++)
            {
                GameObject go = objects[i];
                if (!go.hostDestroyed && !go.hostPrefab) yield return go;
            }
        }

        internal static void ComponentAdded(Component c)
        {
            GameObject go = c.hostGameObject;
            if (go.hostPrefab) return;
            components.Add(c);
            Physics.Register(c);
            if (go.hostAwakeState) Wake(c);
        }

        static void Compact()
        {
            if (!listsDirty) return;
            listsDirty = false;
            objects.RemoveAll(g => g.hostDestroyed || g.hostPrefab);
            components.RemoveAll(c => c.hostDestroyed || c.hostGameObject.hostPrefab);
            Physics.Compact();
        }

        internal static List<GameObject> Tree(GameObject root)
        {
            List<GameObject> list = new List<GameObject>();
            AddTree(root.transform, list);
            return list;
        }

        static void AddTree(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            foreach (Transform child in t.hostChildren) AddTree(child, list);
        }

        // ---- lifecycle ----

        static bool Live(GameObject go) { return !go.hostDestroyed && !go.hostPrefab && !go.hostBuilding; }

        // Brings the awake state of go and everything under it in line with activeInHierarchy.
        internal static void RefreshActivation(GameObject go)
        {
            if (!Live(go)) return;
            callDepth++;
            try { Refresh(go.transform); }
            finally { LeaveCall(); }
        }

        static void Refresh(Transform t)
        {
            GameObject go = t.gameObject;
            if (!Live(go)) return;
            bool active = go.activeInHierarchy;
            if (active && !go.hostAwakeState) Activate(go);
            else if (!active && go.hostAwakeState) Deactivate(go);
            foreach (Transform child in t.hostChildren.ToArray())
                if (child.hostParent == t) Refresh(child);
        }

        internal static void ParentChanged(GameObject go) { RefreshActivation(go); }

        static void Activate(GameObject go)
        {
            go.hostAwakeState = true;
            foreach (Component c in go.hostComponents.ToArray())
            {
                if (!go.hostAwakeState) return;
                if (c.hostDestroyed) continue;
                Wake(c);
            }
        }

        // Awake (once) then OnEnable if enabled, for a component on an awake object.
        static void Wake(Component c)
        {
            GameObject go = c.hostGameObject;
            if (!c.hostAwoken)
            {
                c.hostAwoken = true;
                Call(c, Callbacks.Awake);
                if (!go.hostAwakeState || c.hostDestroyed) return;
            }
            Behaviour b = c as Behaviour;
            if ((b == null || b.hostEnabled) && !c.hostEnabledState)
            {
                c.hostEnabledState = true;
                Call(c, Callbacks.OnEnable);
            }
        }

        static void Deactivate(GameObject go)
        {
            go.hostAwakeState = false;
            foreach (Component c in go.hostComponents.ToArray())
            {
                if (c.hostEnabledState)
                {
                    c.hostEnabledState = false;
                    Call(c, Callbacks.OnDisable);
                }
            }
            foreach (Component c in go.hostComponents)
                if (c is MonoBehaviour && !go.hostAwakeState) Scheduler.StopAll((MonoBehaviour)c);
        }

        internal static void RefreshEnabled(Behaviour b)
        {
            GameObject go = b.hostGameObject;
            if (go == null || !go.hostAwakeState || !b.hostAwoken || b.hostDestroyed) return;
            callDepth++;
            try
            {
                if (b.hostEnabled && !b.hostEnabledState)
                {
                    b.hostEnabledState = true;
                    Call(b, Callbacks.OnEnable);
                }
                else if (!b.hostEnabled && b.hostEnabledState)
                {
                    b.hostEnabledState = false;
                    Call(b, Callbacks.OnDisable);
                }
            }
            finally { LeaveCall(); }
        }

        enum Phase { FixedUpdate, Update, LateUpdate }

        static void RunStarts()
        {
            Component[] snap = components.ToArray();
            foreach (Component c in snap)
            {
                if (c.hostStarted || !c.hostEnabledState || c.hostDestroyed) continue;
                c.hostStarted = true;
                Callbacks cb = Callbacks.For(c.GetType());
                if (cb.start == null) continue;
                object r = Invoke(c, cb.start, null);
                System.Collections.IEnumerator routine = r as System.Collections.IEnumerator;
                if (routine != null) ((MonoBehaviour)c).StartCoroutine(routine);
            }
        }

        static void RunPhase(Phase phase)
        {
            Component[] snap = components.ToArray();
            foreach (Component c in snap)
            {
                if (!c.hostEnabledState || !c.hostStarted || c.hostDestroyed) continue;
                Callbacks cb = Callbacks.For(c.GetType());
                System.Reflection.MethodInfo m = phase == Phase.Update ? cb.update : phase == Phase.FixedUpdate ? cb.fixedUpdate : cb.lateUpdate;
                if (m != null) Invoke(c, m, null);
            }
        }

        static void RunHostUpdates(float dt)
        {
            Component[] snap = components.ToArray();
            foreach (Component c in snap)
            {
                if (!c.hostEnabledState || c.hostDestroyed) continue;
                try { c.HostUpdate(dt); }
                catch (Exception e) { ReportException(e, c.GetType().Name + ".HostUpdate on '" + c.name + "'"); }
            }
        }

        static void Call(Component c, Func<Callbacks, System.Reflection.MethodInfo> pick)
        {
            System.Reflection.MethodInfo m = pick(Callbacks.For(c.GetType()));
            if (m != null) Invoke(c, m, null);
        }

        /// <summary>Calls a game method; an exception is logged and counted, and the caller goes on.</summary>
        internal static object Invoke(object target, System.Reflection.MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, System.Reflection.BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Object o = target as Object;
                ReportException(e, m.DeclaringType.Name + "." + m.Name + (o is Component ? " on '" + o.name + "'" : ""));
                return null;
            }
        }

        internal static void ReportException(Exception e, string where)
        {
            ExceptionCount++;
            string first = "";
            if (e.StackTrace != null)
            {
                string[] lines = e.StackTrace.Split('\n');
                if (lines.Length > 0) first = lines[0].Trim();
            }
            // Only the exception type, its message and the top line of its stack trace are logged,
            // where Unity's console keeps the whole stack trace.
            Log("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message + (first.Length > 0 ? "\n  " + first : ""));
        }

        // ---- destroying ----

        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (t > 0f)
            {
                timedDestroys.Add(new KeyValuePair<Object, double>(obj, Time.timeD + t));
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.hostDestroyQueued) return;
                go.hostDestroyQueued = true;
            }
            destroyQueue.Add(obj);
            if (!inFrame && callDepth == 0 && !building) FinishOutsideFrame();
        }

        static void FlushDestroys(bool onlyQueued)
        {
            if (!onlyQueued && timedDestroys.Count > 0)
            {
                List<KeyValuePair<Object, double>> due = timedDestroys.FindAll(p => p.Value <= Time.timeD + 1e-7);
                timedDestroys.RemoveAll(p => p.Value <= Time.timeD + 1e-7);
                foreach (KeyValuePair<Object, double> p in due) destroyQueue.Add(p.Key);
            }
            callDepth++;
            try
            {
                while (destroyQueue.Count > 0)
                {
                    Object[] batch = destroyQueue.ToArray();
                    destroyQueue.Clear();
                    foreach (Object o in batch) DestroyNow(o);
                }
            }
            finally { callDepth--; }
            Compact();
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.hostDestroyed) return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null) DestroyObject(go);
            else if (comp != null) DestroyComponent(comp);
            else obj.hostDestroyed = true;
        }

        static void DestroyObject(GameObject root)
        {
            List<GameObject> tree = Tree(root);
            if (!root.hostPrefab)
            {
                foreach (GameObject go in tree)
                    if (go.hostAwakeState && !go.hostDestroyed) Deactivate(go);
                foreach (GameObject go in tree)
                    foreach (Component c in go.hostComponents.ToArray())
                        if (c.hostAwoken && !c.hostDestroyed) Call(c, Callbacks.OnDestroy);
            }
            foreach (GameObject go in tree)
            {
                go.hostDestroyed = true;
                go.hostAwakeState = false;
                foreach (Component c in go.hostComponents)
                {
                    c.hostDestroyed = true;
                    c.hostEnabledState = false;
                    if (c is MonoBehaviour) Scheduler.RemoveAll((MonoBehaviour)c);
                }
            }
            Transform parent = root.transform.hostParent;
            if (parent != null) parent.hostChildren.Remove(root.transform);
            listsDirty = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is Transform) return;
            if (c.hostEnabledState)
            {
                c.hostEnabledState = false;
                Call(c, Callbacks.OnDisable);
            }
            if (c.hostAwoken) Call(c, Callbacks.OnDestroy);
            c.hostDestroyed = true;
            c.hostGameObject.hostComponents.Remove(c);
            if (c is MonoBehaviour) Scheduler.RemoveAll((MonoBehaviour)c);
            listsDirty = true;
        }
    }
}
