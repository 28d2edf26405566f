// Stand-in for the Unity engine: the members the scripts call, and Engine, a frame loop that starts
// new components and resumes coroutines on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public enum TextAnchor { LowerCenter }

    public class Object
    {
        public bool destroyed;

        /// <summary>
        /// Does nothing here; Unity keeps the object alive when another scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Only sets a flag, at once; Unity removes the object after the current update loop.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        public Transform transform = new();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            Engine.unstarted.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
    }

    // Orthographic, looking down +z.
    public class Camera : Component
    {
        public float orthographicSize = 5f, aspect = 1f;

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (2f * v.x - 1f) * orthographicSize * aspect, c.y + (2f * v.y - 1f) * orthographicSize, c.z + v.z);
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);
    }

    public class WaitForEndOfFrame { }

    public class WaitForSeconds(float seconds)
    {
        public readonly float seconds = seconds;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Engine
    {
        static float time;
        internal static readonly List<Component> unstarted = new();
        static readonly List<(IEnumerator routine, float until)> waiting = new();

        public static void RunFrame(float seconds)
        {
            time += seconds;
            foreach (Component component in unstarted.ToArray())
            {
                unstarted.Remove(component);
                // Only a non-public Start is found here, while Unity calls a public one too; Awake
                // and Update, which Unity also calls, are never called.
                if (component.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null) is IEnumerator routine)
                {
                    Step(routine);
                }
            }
            foreach (var wait in waiting.ToArray())
            {
                if (wait.until <= time)
                {
                    waiting.Remove(wait);
                    Step(wait.routine);
                }
            }
        }

        // Runs a coroutine up to its next yield; all but WaitForSeconds resume at the end of the frame.
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add((routine, routine.Current is WaitForSeconds wait ? time + wait.seconds : time));
            }
        }
    }
}
