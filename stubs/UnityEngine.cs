// Stand-in for the Unity engine: only the members that the plug-in and its hosts call. A real
// game install replaces it.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// A missing object converts to false, so callers can write if (!item) or a && a.b.
        /// </summary>
        public static implicit operator bool(Object exists) => (object)exists != null;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class MonoBehaviour : Object
    {
    }

    public static class Mathf
    {
        public static float Max(float a, float b) => Math.Max(a, b);

        public static float Min(float a, float b) => Math.Min(a, b);

        public static float Pow(float f, float p) => (float)Math.Pow(f, p);

        public static float Clamp01(float value) => Math.Max(0f, Math.Min(value, 1f));
    }
}
