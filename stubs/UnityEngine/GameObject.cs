// Stand-in for the game engine (not the engine itself): scene objects, their components and
// messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true, destroyed;
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when the tag is not defined.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes here: no OnEnable or OnDisable is called, unlike Unity, which
        /// calls them when a script's object becomes active or inactive.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return default(T);
        }

        /// <summary>Calls the method on every script of this object; value goes to a one-parameter method.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!Receive(methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>Calls the method on every script of this object and of each of its parents.</summary>
        public void SendMessageUpwards(string methodName)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
                received |= t.gameObject.Receive(methodName, null);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        bool Receive(string methodName, object value)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component is MonoBehaviour ? component.GetType().GetMethod(methodName, Engine.Methods) : null;
                if (method == null) continue;
                Engine.Invoke(component, method, value);
                received = true;
            }
            return received;
        }

        /// <summary>Finds an active object by name, or by a path of names such as "controllers/pause".</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject go in Engine.objects)
            {
                int i = path.Length - 1;
                for (Transform t = go.transform; i >= 0 && t != null && t.name == path[i]; t = t.parent) i--;
                if (i < 0 && go.activeInHierarchy) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = (GameObject)Clone();
            copy.components = new List<Component>();
            foreach (Component component in components)
            {
                Component c = (Component)component.Clone();
                c.gameObject = copy;
                // The copy's scripts get Awake and Start on the next Engine.Frame, whereas Unity
                // runs Awake of an active copy inside Instantiate.
                if (c is MonoBehaviour script) script.awoken = script.started = false;
                copy.components.Add(c);
            }
            copy.transform.children = new List<Transform>();
            copy.transform.Attach(parent);
            Engine.objects.Add(copy);
            foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
            return copy;
        }

        internal void Destroyed()
        {
            destroyed = true;
            Engine.objects.Remove(this);
            foreach (Transform child in transform.children) child.gameObject.Destroyed();
        }
    }
}
