// Stand-in for Unity, the host engine, which is not rebuilt here: its frame loop, scene loading,
// script messages and coroutines. Host is this stand-in's own door for the player and the tests:
// they register the code that builds each scene and run frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        // The length of one frame, in unscaled seconds.
        public const float FrameSeconds = 0.02f;

        // Set by Application.Quit; the player stops when it sees it.
        public static bool quitRequested;

        internal static double scaledTime;
        private static int frame;
        private static bool building;
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Behaviour> awaitingStart = new List<Behaviour>();
        private static readonly List<CoroutineRun> coroutines = new List<CoroutineRun>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static List<SceneLoad> loads = new List<SceneLoad>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// The live objects of every loaded scene, in the order they were made.
        /// </summary>
        public static GameObject[] GameObjects
        {
            get { return objects.ToArray(); }
        }

        public static IEnumerable<KeyValuePair<string, string>> Prefs
        {
            get { return PlayerPrefs.values; }
        }

        /// <summary>
        /// Scenes are code here: build makes the scene's objects and fills their fields.
        /// </summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>
        /// Unloads everything, even what DontDestroyOnLoad kept, and reads PlayerPrefs from prefsFile.
        /// </summary>
        public static void Reset(string prefsFile)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.transform.parent == null)
                {
                    DestroyNow(gameObject);
                }
            }
            awaitingStart.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            loads.Clear();
            Time.timeScale = 1;
            scaledTime = 0;
            quitRequested = false;
            QualitySettings.level = 0;
            PlayerPrefs.Open(prefsFile);
        }

        /// <summary>
        /// One frame: Start for scripts that have not had it, then input, coroutines, and at the
        /// end of the frame the destroys and scene loads asked for.
        /// </summary>
        public static void RunFrame(Action input = null)
        {
            // Unlike Unity, no Update, LateUpdate or OnDestroy message is ever sent; a script runs
            // only in Awake, OnEnable, Start, OnDisable, its coroutines and the input action.
            frame++;
            scaledTime += FrameSeconds * Time.timeScale;
            foreach (Behaviour behaviour in awaitingStart.ToArray())
            {
                if (behaviour.destroyed || behaviour.started)
                {
                    awaitingStart.Remove(behaviour);
                }
                else if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    awaitingStart.Remove(behaviour);
                    Send(behaviour, "Start");
                }
            }
            input?.Invoke();
            foreach (CoroutineRun run in coroutines.ToArray())
            {
                if (run.IsReady(frame))
                {
                    Step(run);
                }
            }
            coroutines.RemoveAll(run => run.done);
            DestroyQueued();
            List<SceneLoad> pending = loads;
            loads = new List<SceneLoad>();
            foreach (SceneLoad load in pending)
            {
                Load(load);
            }
            DestroyQueued();
        }

        /// <summary>
        /// Runs frames for that many unscaled seconds.
        /// </summary>
        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Ceiling(seconds / FrameSeconds - 0.001); i++)
            {
                RunFrame();
            }
        }

        internal static void Register(GameObject gameObject)
        {
            objects.Add(gameObject);
        }

        internal static void ActiveChanged(GameObject gameObject, bool wasActive)
        {
            if (building || wasActive == gameObject.activeInHierarchy)
            {
                return;
            }
            if (wasActive)
            {
                Deactivate(gameObject);
            }
            else
            {
                Activate(gameObject);
            }
        }

        private static void Activate(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is Behaviour behaviour)
                {
                    Enable(behaviour);
                }
            }
            foreach (Transform child in ChildrenOf(gameObject))
            {
                if (child.gameObject.activeInHierarchy)
                {
                    Activate(child.gameObject);
                }
            }
        }

        private static void Deactivate(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is Behaviour behaviour)
                {
                    Disable(behaviour);
                }
            }
            // A coroutine ends when its object is no longer active.
            foreach (CoroutineRun run in coroutines)
            {
                if (ReferenceEquals(run.owner.gameObject, gameObject))
                {
                    run.done = true;
                }
            }
            foreach (Transform child in ChildrenOf(gameObject))
            {
                Deactivate(child.gameObject);
            }
        }

        /// <summary>
        /// Awake the first time the object is active, then OnEnable if the script is enabled.
        /// </summary>
        internal static void Enable(Behaviour behaviour)
        {
            if (building || behaviour.destroyed || !behaviour.gameObject.activeInHierarchy)
            {
                return;
            }
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            if (behaviour.enabled && !behaviour.enabledSent && behaviour.gameObject.activeInHierarchy)
            {
                behaviour.enabledSent = true;
                Send(behaviour, "OnEnable");
                if (!behaviour.started && !awaitingStart.Contains(behaviour))
                {
                    awaitingStart.Add(behaviour);
                }
            }
        }

        internal static void Disable(Behaviour behaviour)
        {
            if (behaviour.enabledSent)
            {
                behaviour.enabledSent = false;
                Send(behaviour, "OnDisable");
            }
        }

        private static Transform[] ChildrenOf(GameObject gameObject)
        {
            Transform[] children = new Transform[gameObject.transform.childCount];
            for (int i = 0; i < children.Length; i++)
            {
                children[i] = gameObject.transform.GetChild(i);
            }
            return children;
        }

        /// <summary>
        /// Calls the script's message method, whatever its access; an exception is printed, as the
        /// engine's console would, and the frame goes on.
        /// </summary>
        private static void Send(Behaviour behaviour, string message)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(type, message)] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                // Unlike Unity, which runs a Start that returns IEnumerator as a coroutine, the
                // return value is dropped here, so the body of such an iterator method never runs.
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        private static void Report(Exception e)
        {
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!");
                return null;
            }
            CoroutineRun run = new CoroutineRun { owner = owner, routine = routine };
            Step(run);
            if (!run.done)
            {
                coroutines.Add(run);
            }
            return new Coroutine(run);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (CoroutineRun run in coroutines)
            {
                if (ReferenceEquals(run.owner, owner))
                {
                    run.done = true;
                }
            }
        }

        // Runs the coroutine to its next yield and notes what it waits for.
        private static void Step(CoroutineRun run)
        {
            bool more;
            try
            {
                more = run.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more)
            {
                run.done = true;
                return;
            }
            run.yieldFrame = frame;
            run.waitingFor = run.routine.Current;
            if (run.waitingFor is WaitForSeconds wait)
            {
                run.resumeAt = scaledTime + wait.seconds;
            }
        }

        internal static void DestroyAtEndOfFrame(Object obj)
        {
            toDestroy.Add(obj);
        }

        private static void DestroyQueued()
        {
            Object[] queued = toDestroy.ToArray();
            toDestroy.Clear();
            foreach (Object obj in queued)
            {
                if (obj is GameObject gameObject)
                {
                    DestroyNow(gameObject);
                }
                else if (obj is Behaviour behaviour)
                {
                    Disable(behaviour);
                    StopCoroutines(behaviour as MonoBehaviour);
                }
                // Destroying a Transform does nothing here and prints nothing, whereas Unity logs
                // an error that a Transform cannot be destroyed.
                if (obj is Component component && !(obj is Transform))
                {
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
        }

        private static void DestroyNow(GameObject gameObject)
        {
            if (gameObject.destroyed)
            {
                return;
            }
            if (gameObject.activeInHierarchy)
            {
                Deactivate(gameObject);
            }
            if (gameObject.transform.parent != null)
            {
                gameObject.transform.parent = null;
            }
            MarkDestroyed(gameObject);
        }

        private static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in ChildrenOf(gameObject))
            {
                MarkDestroyed(child.gameObject);
            }
        }

        internal static AsyncOperation QueueLoad(string sceneName, LoadSceneMode mode)
        {
            SceneLoad load = new SceneLoad { name = sceneName, mode = mode, operation = new AsyncOperation() };
            loads.Add(load);
            return load.operation;
        }

        // A Single load unloads everything DontDestroyOnLoad did not keep. The scene's objects get
        // their messages only once build has filled every field.
        private static void Load(SceneLoad load)
        {
            if (!scenes.TryGetValue(load.name, out Action build))
            {
                Debug.LogError("Scene '" + load.name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            if (load.mode == LoadSceneMode.Single)
            {
                foreach (GameObject gameObject in objects.ToArray())
                {
                    if (gameObject.transform.parent == null && !gameObject.keptOnLoad)
                    {
                        DestroyNow(gameObject);
                    }
                }
            }
            Console.WriteLine("Scene: " + load.name + " loaded");
            int first = objects.Count;
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject gameObject in objects.GetRange(first, objects.Count - first))
            {
                if (gameObject.transform.parent == null && gameObject.activeInHierarchy)
                {
                    Activate(gameObject);
                }
            }
            load.operation.progress = 1;
            load.operation.isDone = true;
        }

        private sealed class SceneLoad
        {
            public string name;
            public LoadSceneMode mode;
            public AsyncOperation operation;
        }

        internal sealed class CoroutineRun
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public object waitingFor;
            public int yieldFrame;
            public double resumeAt;
            public bool done;

            public bool IsReady(int frame)
            {
                if (done || !owner.gameObject.activeInHierarchy)
                {
                    done = true;
                    return false;
                }
                if (waitingFor is WaitForSeconds)
                {
                    return scaledTime + 1e-6 >= resumeAt;
                }
                if (waitingFor is AsyncOperation operation)
                {
                    return operation.isDone;
                }
                // Any other yielded value, a Coroutine among them, resumes on the next frame;
                // unlike Unity, which resumes only after a yielded Coroutine has finished, the
                // outer routine does not wait for the inner one.
                return frame > yieldFrame;
            }
        }
    }

    public static class Time
    {
        // Scales the time that WaitForSeconds counts; 0 holds it.
        public static float timeScale = 1;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine
    {
        internal readonly Host.CoroutineRun run;

        internal Coroutine(Host.CoroutineRun run)
        {
            this.run = run;
        }
    }

    public sealed class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Host.QueueLoad(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Host.QueueLoad(sceneName, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return Host.QueueLoad(sceneName, LoadSceneMode.Single);
        }
    }
}
