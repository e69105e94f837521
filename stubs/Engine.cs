// Stand-in for the Unity engine's loop and scene: the host (example/ or a test) builds objects,
// then calls Engine.Step to advance game time one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Every GameObject in the scene; prefabs are taken out of it.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static double now;
        static readonly List<Pending> routines = new List<Pending>();
        static readonly List<Pending> invokes = new List<Pending>();

        class Pending
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator routine;
            public double due;
            public bool stopped;
        }

        /// <summary>Empties the scene and starts game time again from 0.</summary>
        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            invokes.Clear();
            now = 0;
            Input.keys.Clear();
            Application.quitRequested = false;
        }

        /// <summary>
        /// One frame: Start once for each script whose object is active, then Update on the active
        /// ones, then the Invokes and coroutines that are due.
        /// </summary>
        public static void Step(float seconds)
        {
            now = Math.Round(now + seconds, 4);
            MonoBehaviour[] scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour s in scripts)
            {
                if (!s.started && s.gameObject.active)
                {
                    s.started = true;
                    Call(s, "Start", null);
                }
            }
            foreach (MonoBehaviour s in scripts)
            {
                if (s.started && s.gameObject.active)
                {
                    Call(s, "Update", null);
                }
            }
            foreach (Pending p in invokes.ToArray())
            {
                if (p.due <= now)
                {
                    invokes.Remove(p);
                    Call(p.owner, p.name, null);
                }
            }
            foreach (Pending p in routines.ToArray())
            {
                if (!p.stopped && p.due <= now)
                {
                    Resume(p);
                }
            }
            routines.RemoveAll(p => p.stopped);
            Input.keys.Clear();
        }

        /// <summary>Sends a message to every component that has the method, as the host does.</summary>
        public static void Broadcast(string methodName, object value)
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components.ToArray())
                {
                    Call(c, methodName, value);
                }
            }
        }

        /// <summary>
        /// Calls a message method found by name, public or not, up the class chain as Unity does;
        /// false when the component has none.
        /// </summary>
        internal static bool Call(Component target, string methodName, object value)
        {
            MethodInfo method = null;
            for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName);
            }
            if (method == null)
            {
                return false;
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = null;
            if (parameters.Length > 0)
            {
                Type type = parameters[0].ParameterType;
                args = new object[] { value is string && type != typeof(string) ? Convert.ChangeType(value, type, CultureInfo.InvariantCulture) : value };
            }
            try
            {
                object result = method.Invoke(target, args);
                if (result is IEnumerator)
                {
                    routines.Add(new Pending { owner = (MonoBehaviour)target, name = methodName, routine = (IEnumerator)result });
                    Resume(routines[routines.Count - 1]);
                }
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        internal static void StopRoutines(MonoBehaviour owner, string methodName)
        {
            foreach (Pending p in routines)
            {
                if (p.owner == owner && p.name == methodName)
                {
                    p.stopped = true;
                }
            }
        }

        internal static void Later(MonoBehaviour owner, string methodName, float time)
        {
            invokes.Add(new Pending { owner = owner, name = methodName, due = Math.Round(now + time, 4) });
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds counts game time.</summary>
        static void Resume(Pending p)
        {
            if (!p.routine.MoveNext())
            {
                p.stopped = true;
                return;
            }
            WaitForSeconds wait = p.routine.Current as WaitForSeconds;
            p.due = Math.Round(now + (wait != null ? wait.seconds : 0.0001), 4);
        }
    }
}
