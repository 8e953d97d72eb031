// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts
// and the example host call, small but working (scene objects, Start and Update, coroutines,
// scene loads, PlayerPrefs). It is not Unity. The host runs each frame with Engine.Frame and
// builds each loaded scene in SceneManager.sceneLoaded; sounds and addresses are printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Puts a copy of the prefab, with its tag, into the loaded scene at that place.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            SceneManager.active.objects.Remove(obj);
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal bool destroyed;

        /// <summary>A new object joins the loaded scene, as in Unity.</summary>
        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            if (inScene)
                SceneManager.active.objects.Add(this);
        }

        /// <summary>The host's call: an asset outside every scene, as a prefab is.</summary>
        public static GameObject Prefab(string name, string tag = "Untagged") => new GameObject(name, false) { tag = tag };

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var behaviour = new T { gameObject = this };
            behaviours.Add(behaviour);
            return behaviour;
        }

        public static GameObject Find(string name) => SceneManager.active.objects.Find(o => o.activeSelf && o.name == name);

        public static GameObject FindWithTag(string tag) => SceneManager.active.objects.Find(o => o.activeSelf && o.tag == tag);
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public record struct Vector3(float x, float y, float z);

    public struct Quaternion { }

    public class MonoBehaviour : Object
    {
        const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public GameObject gameObject { get; internal set; }
        internal bool started;

        public void StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        /// <summary>Runs the named IEnumerator method at once to its first yield; Engine.Frame goes on with it.</summary>
        public void StartCoroutine(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, Methods);
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            Engine.Run(this, (IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null));
        }

        internal void Message(string methodName) =>
            GetType().GetMethod(methodName, Methods)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Engine
    {
        sealed record Routine(MonoBehaviour owner, IEnumerator routine, float resumeAt);

        static float time;
        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// The host's call: one frame of the given length. A scene load moves on, then each
        /// behaviour of an active object gets Start once and Update, then the coroutines that were
        /// waiting before this frame go on: a null yield waits a frame, WaitForSeconds game time.
        /// </summary>
        public static void Frame(float seconds)
        {
            time += seconds;
            var waiting = routines.ToList();
            SceneManager.Advance();
            foreach (var behaviour in SceneManager.active.objects.Where(o => o.activeSelf).SelectMany(o => o.behaviours).ToList())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Message("Start");
                }
                behaviour.Message("Update");
            }
            foreach (var routine in waiting.Where(r => r.owner.gameObject.destroyed || time >= r.resumeAt))
            {
                routines.Remove(routine);
                if (!routine.owner.gameObject.destroyed)
                    Run(routine.owner, routine.routine);
            }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add(new Routine(owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }
    }

    public class AsyncOperation
    {
        internal string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Application
    {
        /// <summary>There is no browser here: prints the address.</summary>
        public static void OpenURL(string url) => Console.WriteLine("[open] " + url);
    }

    public class AudioClip : Object { }

    public class AudioSource
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[sound] " + clip.name);
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    public class Image
    {
        public float fillAmount;
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public readonly string name;
        internal readonly List<GameObject> objects = new List<GameObject>();

        internal Scene(string name) => this.name = name;

        public GameObject[] GetRootGameObjects() => objects.ToArray();
    }

    public static class SceneManager
    {
        internal static Scene active = new Scene("");
        static AsyncOperation loading;

        /// <summary>Raised when a load ends, for the host to build the new scene's objects.</summary>
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        /// <summary>Ends at the next frame.</summary>
        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName).progress = 0.9f;

        /// <summary>The progress climbs over a few frames to 0.9; the frame after that, the load ends.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (string.IsNullOrEmpty(sceneName))
                throw new ArgumentException("no scene name to load");
            return loading = new AsyncOperation { sceneName = sceneName };
        }

        /// <summary>Ending a load destroys every object of the old scene.</summary>
        internal static void Advance()
        {
            if (loading == null)
                return;
            if (loading.progress < 0.9f)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                return;
            }
            active.objects.ForEach(o => o.destroyed = true);
            active = new Scene(loading.sceneName);
            loading.progress = 1;
            loading.isDone = true;
            loading = null;
            sceneLoaded?.Invoke(active);
        }
    }
}

namespace UnityEngine.Advertisements
{
}
