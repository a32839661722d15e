// Stand-in for the Unity engine's objects (Object, GameObject, Transform, MonoBehaviour) and its
// player loop, written from what the game's scripts call. It renders nothing. EngineHost is not
// Unity's: it is the part the host program (the example, the tests) uses to register the scenes in
// build order, launch one and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False for null and for an object already destroyed, as the engine's test is.</summary>
        public static implicit operator bool(Object target)
        {
            return !ReferenceEquals(target, null) && !target.destroyed;
        }

        /// <summary>Destroys the object at the end of the frame; Destroy of nothing does nothing.</summary>
        public static void Destroy(Object target)
        {
            if (target) EngineHost.toDestroy.Add(target);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>The components of that type on the active objects of the loaded scenes.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return EngineHost.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectsOfType(typeof(T)).FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this, name = name };
            components.Add(transform);
            EngineHost.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>An object first made active runs the Awake of its scripts and its active children's.</summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) EngineHost.awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            if (activeInHierarchy) EngineHost.awaken(this);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// A script: its private Awake, Start and Update are found by name. Awake runs when its object
    /// is first active, Start once before its first Update, Update every frame while active.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>Calls the method of that name after that much game time.</summary>
        public void Invoke(string methodName, float time)
        {
            StartCoroutine(invokeAfter(methodName, time));
        }

        IEnumerator invokeAfter(string methodName, float time)
        {
            for (float waited = 0; waited < time; waited += Time.deltaTime)
            {
                yield return null;
            }
            EngineHost.call(this, methodName);
        }

        /// <summary>
        /// Runs the routine up to its first yield now, then on each frame; a yielded AsyncOperation
        /// holds it until that load is done.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) EngineHost.coroutines.Add((this, routine));
        }
    }

    public static class EngineHost
    {
        /// <summary>Real time of one frame; Time.deltaTime is this scaled by Time.timeScale.</summary>
        public const float frameTime = 1f / 30;

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static AsyncOperation asyncLoad;
        internal static string nextScene;
        static bool building;

        public static string loadedScene { get; private set; }

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit;

        public static IEnumerable<KeyValuePair<string, object>> SavedPrefs { get { return PlayerPrefs.saved; } }

        /// <summary>Adds a scene to the build order, or replaces the builder of one already there.</summary>
        public static void AddScene(string name, Action build)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0) scenes.Add((name, build));
            else scenes[index] = (name, build);
        }

        /// <summary>Launches the game on that scene: nothing of a former run is left but the saved prefs.</summary>
        public static void Boot(string name)
        {
            foreach (GameObject g in objects.ToList()) destroyNow(g);
            coroutines.Clear();
            toDestroy.Clear();
            asyncLoad = null;
            nextScene = null;
            quit = false;
            Time.timeScale = 1;
            load(name);
        }

        /// <summary>Runs one frame; true when a scene was loaded at its end.</summary>
        public static bool Frame()
        {
            Time.deltaTime = frameTime * Time.timeScale;
            List<MonoBehaviour> live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.awoken).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in live.Where(b => b && b.gameObject.activeInHierarchy))
            {
                call(behaviour, "Update");
            }
            foreach (var coroutine in coroutines.ToList())
            {
                AsyncOperation waitingFor = coroutine.routine.Current as AsyncOperation;
                if (!coroutine.owner || (waitingFor == null || waitingFor.isDone) && !coroutine.routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
            if (asyncLoad != null) stepAsyncLoad();
            foreach (Object target in toDestroy.ToList()) destroyNow(target);
            toDestroy.Clear();
            string name = nextScene;
            nextScene = null;
            return name != null && load(name);
        }

        /// <summary>One frame, and more while each ends with a scene load, so the new scene's Start has run.</summary>
        public static void Settle()
        {
            while (Frame()) { }
        }

        /// <summary>Runs frames for that much game time.</summary>
        public static void Wait(float seconds)
        {
            for (float waited = 0; waited < seconds && !quit; waited += Time.deltaTime)
            {
                Frame();
            }
        }

        /// <summary>The progress rises over a few frames and holds at 0.9 until activation is allowed.</summary>
        static void stepAsyncLoad()
        {
            if (asyncLoad.progress < 0.9f)
            {
                asyncLoad.progress = Math.Min(0.9f, asyncLoad.progress + 0.3f);
            }
            else if (asyncLoad.allowSceneActivation)
            {
                asyncLoad.progress = 1;
                asyncLoad.isDone = true;
                nextScene = asyncLoad.sceneName;
                asyncLoad = null;
            }
        }

        static bool load(string name)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0)
            {
                Console.WriteLine("error: scene '" + name + "' is not in the build");
                return false;
            }
            foreach (GameObject g in objects.Where(g => !g.kept).ToList()) destroyNow(g);
            int first = objects.Count;
            loadedScene = name;
            Application.loadedLevel = index;
            building = true;
            try
            {
                scenes[index].build();
            }
            finally
            {
                building = false;
            }
            // awaken goes down to the children, so it starts from the new scene's active roots.
            foreach (GameObject g in objects.Skip(first).Where(g => g.transform.parent == null && g.activeInHierarchy).ToList()) awaken(g);
            return true;
        }

        internal static void awaken(GameObject target)
        {
            if (building) return;
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                call(behaviour, "Awake");
            }
            foreach (Transform child in target.transform.children.Where(c => c.gameObject.activeInHierarchy).ToList())
            {
                awaken(child.gameObject);
            }
        }

        static void destroyNow(Object target)
        {
            target.destroyed = true;
            GameObject g = target as GameObject;
            if (g == null)
            {
                ((Component)target).gameObject.components.Remove((Component)target);
                return;
            }
            foreach (Component component in g.components) component.destroyed = true;
            foreach (Transform child in g.transform.children.ToList()) destroyNow(child.gameObject);
            g.transform.SetParent(null);
            objects.Remove(g);
        }

        internal static void call(MonoBehaviour behaviour, string method)
        {
            MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (found != null) found.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
