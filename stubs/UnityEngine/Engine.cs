// Stand-in for the game engine (not the engine itself): the frame loop, and the calls a host
// uses to play the engine's part: reset, build a scene, run frames, click, release a key, read
// the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const double Epsilon = 1e-5;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>What Debug.Log and print wrote, in order.</summary>
        public static readonly List<string> log = new List<string>();
        /// <summary>The lines that Gizmos.DrawLine drew, each as its two ends.</summary>
        public static readonly List<Vector3[]> lines = new List<Vector3[]>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        internal static double clock;
        internal static int? levelToLoad;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        /// <summary>An empty scene with the given build index, time scale 1, empty PlayerPrefs.</summary>
        public static void Reset(int level = 0)
        {
            objects.Clear();
            log.Clear();
            lines.Clear();
            routines.Clear();
            destroys.Clear();
            clock = 0;
            levelToLoad = null;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.values.Clear();
            Input.mousePosition = new Vector3();
            Application.loadedLevel = level;
            Application.platform = RuntimePlatform.WindowsPlayer;
        }

        /// <summary>
        /// One frame: Awake of new scripts, Start before a script's first Update, FixedUpdate while
        /// time runs, Update, coroutines, timed destroys, then a requested scene load.
        /// </summary>
        public static void Frame(float seconds = FrameTime)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts())
                if (!script.awoken) { script.awoken = true; Call(script, "Awake"); }
            foreach (MonoBehaviour script in Scripts())
                if (script.enabled && !script.started) { script.started = true; Call(script, "Start"); }
            if (Time.timeScale > 0)
                foreach (MonoBehaviour script in Scripts())
                    if (script.enabled && script.started) Call(script, "FixedUpdate");
            foreach (MonoBehaviour script in Scripts())
                if (script.enabled && script.started) Call(script, "Update");
            foreach (Routine routine in routines.ToArray())
                if (!routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
                else if (clock >= routine.resumeAt - Epsilon) Step(routine);
            foreach (KeyValuePair<Object, double> destroy in destroys.ToArray())
                if (clock >= destroy.Value - Epsilon) { destroys.Remove(destroy); Remove(destroy.Key); }
            Input.mouseDown = false;
            Input.keyUp = null;
            if (levelToLoad != null)
            {
                foreach (GameObject go in objects.ToArray()) go.Destroyed();
                routines.Clear();
                destroys.Clear();
                Application.loadedLevel = levelToLoad.Value;
                levelToLoad = null;
            }
        }

        /// <summary>Frames for the given time, unscaled.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - Epsilon; t += FrameTime) Frame();
        }

        /// <summary>A frame with the left button pressed over the target, as seen by the main camera.</summary>
        public static void Click(GameObject target)
        {
            Click(Camera.main.WorldToScreenPoint(target.transform.position));
        }

        public static void Click(Vector3 screenPosition)
        {
            Input.mousePosition = screenPosition;
            Input.mouseDown = true;
            Frame();
        }

        /// <summary>A frame with the key released.</summary>
        public static void KeyUp(KeyCode key)
        {
            Input.keyUp = key;
            Frame();
        }

        /// <summary>
        /// Gives each unset public GameObject or component field of the script a new object named
        /// after the field, as a saved scene would.
        /// </summary>
        public static T Fill<T>(T script) where T : Component
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.GetValue(script) != null) continue;
                if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name));
                else if (field.FieldType == typeof(Transform)) field.SetValue(script, new GameObject(field.Name).transform);
                else if (field.FieldType.IsSubclassOf(typeof(Component))) field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
            }
            return script;
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>().ToArray()).Where(script => script.gameObject.activeInHierarchy);
        }

        static void Call(MonoBehaviour script, string method)
        {
            MethodInfo info = script.GetType().GetMethod(method, Methods, null, Type.EmptyTypes, null);
            if (info != null) Invoke(script, info, null);
        }

        /// <summary>Calls a script's method, giving it the value if it takes one; its exceptions pass unwrapped.</summary>
        internal static object Invoke(Component script, MethodInfo method, object value)
        {
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = clock + (wait == null ? 0 : wait.seconds);
        }

        internal static void DestroyLater(Object obj, float seconds)
        {
            destroys.Add(new KeyValuePair<Object, double>(obj, clock + seconds));
        }

        static void Remove(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component component = (Component)obj;
                component.gameObject.components.Remove(component);
                return;
            }
            go.transform.parent = null;
            go.Destroyed();
        }
    }
}
