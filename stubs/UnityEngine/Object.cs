// Stand-in for UnityEngine (the Unity engine, which can't be had here): Object, the base of every
// engine object, with Unity's rule that a destroyed object compares equal to null.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags { get; set; }

        public static Object[] FindObjectsOfType(Type type)
        {
            var live = GameObject.scene.Where(go => go.activeInHierarchy).ToList();
            if (typeof(GameObject).IsAssignableFrom(type)) return live.ToArray();
            return live.SelectMany(go => go.components).Where(type.IsInstanceOfType).Cast<Object>().ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        }

        /// <summary>
        /// Marks the object destroyed at once, so it compares equal to null straight away, unlike
        /// Unity, which destroys it only at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj) obj.DestroyNow();
        }

        internal virtual void DestroyNow() { destroyed = true; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object x, Object y) { return IsNull(x) ? IsNull(y) : ReferenceEquals(x, y); }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        /// <summary>
        /// Uses reference equality only, so a destroyed object's Equals(null) gives false in this
        /// stub, unlike Unity, where it gives true as the == operator does.
        /// </summary>
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }
    }

    /// <summary>
    /// Calls a script method by name, private ones too, as Unity does for its messages and RPCs.
    /// </summary>
    internal static class Messages
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static bool Invoke(object target, string method, object[] args)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethods(All).Where(x => x.Name == method && Fits(x.GetParameters(), args))
                    .OrderByDescending(x => x.GetParameters().Where((p, i) => args[i] != null && p.ParameterType == args[i].GetType()).Count())
                    .FirstOrDefault();
                if (m == null) continue;
                m.Invoke(target, args);
                return true;
            }
            return false;
        }

        static bool Fits(ParameterInfo[] ps, object[] args)
        {
            if (ps.Length != args.Length) return false;
            for (int i = 0; i < ps.Length; i++)
                if (args[i] == null ? ps[i].ParameterType.IsValueType : !ps[i].ParameterType.IsInstanceOfType(args[i])) return false;
            return true;
        }
    }
}
