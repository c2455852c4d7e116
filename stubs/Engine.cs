// Stands in for the Unity engine's player: it builds scenes, runs frames and sends the messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The part of the Unity player that the host drives: scene builders by build index, one frame at a
    /// time on a fixed step, the pointer, and the sounds played.
    /// </summary>
    public static class Engine
    {
        public const float FrameSeconds = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int pendingScene = -1;
        static GameObject hovered;
        internal static int activeScene = -1;
        internal static long frame;
        internal static double time;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>
        /// Every sound played, so the host can print it.
        /// </summary>
        public static event Action<AudioClip> SoundPlayed;

        /// <summary>
        /// Forgets every object, scene and coroutine, and starts the clock, screen, pointer and random
        /// numbers afresh.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            scenes.Clear();
            coroutines.Clear();
            doomed.Clear();
            kept.Clear();
            pendingScene = activeScene = -1;
            hovered = null;
            frame = 0;
            time = 0;
            SoundPlayed = null;
            Screen.SetResolution(1680, 1050, false);
            Input.Reset();
            Random.InitState(0);
        }

        public static void AddScene(int buildIndex, Action build)
        {
            scenes[buildIndex] = build;
        }

        /// <summary>
        /// Moves the pointer to a screen pixel and holds or frees the left button from the next frame.
        /// </summary>
        public static void Pointer(Vector3 position, bool held)
        {
            Input.mousePosition = position;
            Input.held = held;
        }

        /// <summary>
        /// Unloads every object not kept by DontDestroyOnLoad, builds the scene, then wakes it: Awake then
        /// OnEnable for each active component in creation order.
        /// </summary>
        public static void Load(int buildIndex)
        {
            FlushDestroyed();
            foreach (GameObject go in objects.ToArray())
                if (!kept.Contains(Root(go))) DestroyNow(go);
            activeScene = buildIndex;
            building = true;
            scenes[buildIndex]();
            building = false;
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.awoken && go.activeInHierarchy && !go.destroyed) Wake(mb);
            FlushDestroyed();
        }

        public static void Frame()
        {
            frame++;
            time += FrameSeconds;
            Input.NextFrame();
            foreach (MonoBehaviour mb in Running())
                if (mb.awoken && !mb.started && mb.enabled)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            SendMouseEvents();
            foreach (MonoBehaviour mb in Running())
                if (mb.started && mb.enabled) Send(mb, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) coroutines.Remove(co);
                else if (frame >= co.resumeFrame && time >= co.resumeAt && !Step(co)) coroutines.Remove(co);
            }
            foreach (MonoBehaviour mb in Running())
                if (mb.enabled && mb.GetComponent<Camera>() != null) Send(mb, "OnPreCull");
            FlushDestroyed();
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                Load(index);
            }
        }

        internal static void LoadScene(int buildIndex)
        {
            pendingScene = buildIndex;
        }

        internal static void Played(AudioClip clip)
        {
            SoundPlayed?.Invoke(clip);
        }

        internal static void Add(GameObject go)
        {
            objects.Add(go);
        }

        internal static void Added(Component component)
        {
            if (!building && component is MonoBehaviour mb && component.gameObject.activeInHierarchy) Wake(mb);
        }

        internal static void Keep(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) kept.Add(Root(go));
        }

        internal static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null && !doomed.Contains(go)) doomed.Add(go);
        }

        internal static void ActivityChanged(GameObject go, bool active)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                if (active && !mb.awoken) Wake(mb);
                else if (mb.awoken && mb.enabled) Send(mb, active ? "OnEnable" : "OnDisable");
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) ActivityChanged(child.gameObject, active);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            if (Step(co)) coroutines.Add(co);
            return co;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                methods[(type, name)] = method;
            }
            return method;
        }

        /// <summary>
        /// Calls a message by name, public or private; like Unity, an exception is logged and the frame
        /// goes on.
        /// </summary>
        static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo method = Method(mb.GetType(), message);
            if (method == null) return;
            try
            {
                method.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static void Wake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        /// <summary>
        /// Runs a coroutine to its next yield: null resumes next frame, WaitForSeconds once that much
        /// game time has passed.
        /// </summary>
        static bool Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            co.resumeFrame = frame + 1;
            co.resumeAt = co.routine.Current is WaitForSeconds wait ? time + wait.seconds - 1e-6 : 0;
            return true;
        }

        /// <summary>
        /// OnMouseOver every frame to the object whose collider is under the pointer, OnMouseExit when
        /// the pointer leaves it.
        /// </summary>
        static void SendMouseEvents()
        {
            Camera camera = Camera.main;
            GameObject over = null;
            if (camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, Mathf.Infinity))
                over = hit.collider.gameObject;
            if (hovered != null && hovered != over)
                foreach (Component c in hovered.components.ToArray())
                    if (c is MonoBehaviour mb && mb.enabled) Send(mb, "OnMouseExit");
            hovered = over;
            if (over != null)
                foreach (Component c in over.components.ToArray())
                    if (c is MonoBehaviour mb && mb.enabled) Send(mb, "OnMouseOver");
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !go.destroyed && go.activeInHierarchy) yield return mb;
        }

        static GameObject Root(GameObject go)
        {
            return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
        }

        static void FlushDestroyed()
        {
            while (doomed.Count > 0)
            {
                GameObject go = doomed[0];
                doomed.RemoveAt(0);
                DestroyNow(go);
            }
        }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
            kept.Remove(go);
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            go.transform.parent?.children.Remove(go.transform);
        }
    }
}
