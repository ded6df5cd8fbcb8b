// Stand-in for the game engine (not the engine itself): components, behaviours and scripts.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>Searches this object first, then each parent.</summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>This object's components first, then its children's, depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            // Collects components of inactive children too, unlike Unity, which skips inactive
            // objects by default.
            List<T> found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            foreach (Component component in t.gameObject.components)
                if (component is T match) found.Add(match);
            foreach (Transform child in t.children) Collect(child, found);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName)
        {
            StartCoroutine(methodName, null);
        }

        /// <summary>Runs the named coroutine to its first yield now; the engine resumes it in later frames.</summary>
        public void StartCoroutine(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, Engine.Methods);
            // An unknown method name throws here, where Unity only logs an error and starts
            // nothing.
            Engine.StartRoutine(this, (IEnumerator)Engine.Invoke(this, method, value));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
