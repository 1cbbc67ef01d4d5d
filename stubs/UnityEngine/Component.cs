// Stand-in for UnityEngine (the Unity engine, which can't be had here): Component, Behaviour,
// MonoBehaviour and Transform, the parts of a GameObject that scripts reach.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject == null ? null : gameObject.transform; } }
        public override string name
        {
            get { return gameObject == null ? base.name : gameObject.name; }
            set { if (gameObject == null) base.name = value; else gameObject.name = value; }
        }
        public NetworkView networkView { get { return GetComponent<NetworkView>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessage(methodName, value, options);
        }

        /// <summary>
        /// Only OnDestroy runs here; Unity first calls OnDisable on a script that is still enabled.
        /// </summary>
        internal override void DestroyNow()
        {
            if (gameObject != null) gameObject.components.Remove(this);
            Messages.Invoke(this, "OnDestroy", new object[0]);
            base.DestroyNow();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine through at once, nested routines included.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // The routine never waits: any yielded value other than a nested IEnumerator is passed
            // over at once, unlike Unity, which resumes a coroutine over later frames.
            while (routine.MoveNext())
                if (routine.Current is IEnumerator nested) StartCoroutine(nested);
        }

        /// <summary>Calls the method after time seconds, then every repeatRate seconds, as Time advances.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Time.invokes.Add(new Time.Invoke { target = this, method = methodName, next = Time.timeSinceLevelLoad + time, rate = repeatRate });
        }

        public bool IsInvoking(string methodName)
        {
            return Time.invokes.Any(i => i.target == this && i.method == methodName);
        }

        public void CancelInvoke()
        {
            Time.invokes.RemoveAll(i => i.target == this);
        }

        public void CancelInvoke(string methodName)
        {
            Time.invokes.RemoveAll(i => i.target == this && i.method == methodName);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // Only the parent's position is added; Unity's world position also applies the
            // parents' rotation and scale, which this stub does not have.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>Setting the parent keeps the world position, as Unity does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                var world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
    }
}
