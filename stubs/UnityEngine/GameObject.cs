// Stand-in for UnityEngine (the Unity engine, which can't be had here): GameObject, holding its
// components and its place in the scene; messages are sent to its scripts by method name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = (Transform)Attach(new Transform());
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes here; Unity's SetActive also runs OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
            foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
        }

        Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds the component and runs its Awake and OnEnable at once, as Unity does.</summary>
        public Component AddComponent(Type type)
        {
            var c = Attach((Component)Activator.CreateInstance(type, true));
            Messages.Invoke(c, "Awake", new object[0]);
            // Unity runs Awake only once the object is active. This stub runs Awake even on an
            // inactive object, and runs OnEnable whenever the component is enabled.
            if (!(c is Behaviour) || ((Behaviour)c).enabled) Messages.Invoke(c, "OnEnable", new object[0]);
            return c;
        }

        /// <summary>Unity 4's lookup of a script class by its name.</summary>
        public Component AddComponent(string className)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
            return type == null ? null : AddComponent(type);
        }

        public T GetComponent<T>() { return GetComponents<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        IEnumerable<GameObject> Below()
        {
            yield return this;
            foreach (var child in transform.children)
                if (child.gameObject.activeSelf)
                    foreach (var go in child.gameObject.Below()) yield return go;
        }

        /// <summary>
        /// This object is searched even when it is inactive; Unity's GetComponentInChildren returns
        /// a component only from an active object.
        /// </summary>
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return Below().SelectMany(go => go.GetComponents<T>()).ToArray(); }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        /// <summary>Calls the method on every script of this object; with no receiver Unity logs an error.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var c in components.OfType<MonoBehaviour>().ToList())
                received |= (value == null && Messages.Invoke(c, methodName, new object[0])) || Messages.Invoke(c, methodName, new[] { value });
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal bool Deliver(string methodName, object[] args)
        {
            bool received = false;
            foreach (var c in components.OfType<MonoBehaviour>().ToList())
                received |= Messages.Invoke(c, methodName, args);
            return received;
        }

        internal override void DestroyNow()
        {
            foreach (var child in transform.children.ToList()) child.gameObject.DestroyNow();
            foreach (var c in components.ToList()) c.DestroyNow();
            scene.Remove(this);
            base.DestroyNow();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loading a scene destroys every object of the one before.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var go in GameObject.scene.ToList()) Object.Destroy(go);
            Time.Reset();
        }
    }
}
