// Stand-in for the Unity engine: the little runtime that lets the scripts run without the engine.
// Host is stand-in only: it keeps the live objects of the active scene, runs frames (Start, Update,
// FixedUpdate, then due coroutines and invokes), makes two objects touch, and makes prefabs that
// are not live. No physics is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static int frame;

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due;
            public float rate;
            public int frame;
        }

        /// <summary>
        /// One frame: Start for each component not yet started, then Update and FixedUpdate, then
        /// time advances by Time.deltaTime and due coroutines and invokes run.
        /// </summary>
        public static void Frame()
        {
            MonoBehaviour[] all = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour b in all)
            {
                if (!b.started && !b.gameObject.destroyed)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (string message in new[] { "Update", "FixedUpdate" })
            {
                foreach (MonoBehaviour b in all)
                {
                    if (b.started && !b.gameObject.destroyed)
                    {
                        Call(b, message);
                    }
                }
            }
            frame++;
            Input.EndFrame();
            RunTimers();
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / Time.deltaTime);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        /// <summary>
        /// Unless either collider is a trigger, both objects get OnCollisionEnter2D naming the other;
        /// one frame runs; then both get OnCollisionExit2D.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            bool solid = !IsTrigger(a) && !IsTrigger(b);
            if (solid)
            {
                Send(a, "OnCollisionEnter2D", b);
                Send(b, "OnCollisionEnter2D", a);
            }
            Frame();
            if (solid)
            {
                Send(a, "OnCollisionExit2D", b);
                Send(b, "OnCollisionExit2D", a);
            }
        }

        /// <summary>
        /// An object that is not live in the scene, to be cloned by Instantiate.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            live.Remove(prefab);
            return prefab;
        }

        static bool IsTrigger(GameObject go)
        {
            Collider2D collider = go.GetComponent<Collider2D>();
            return collider != null && collider.isTrigger;
        }

        static void Send(GameObject go, string message, GameObject other)
        {
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                if (!go.destroyed)
                {
                    Call(b, message, new Collision2D(other));
                }
            }
        }

        internal static void Clear()
        {
            foreach (GameObject go in live.ToArray())
            {
                Object.Destroy(go);
            }
            timers.Clear();
        }

        internal static void Schedule(Timer timer)
        {
            timer.frame = Math.Max(timer.frame, frame);
            timers.Add(timer);
        }

        /// <summary>
        /// Runs the routine to its next yield and schedules the rest: a WaitForSeconds when its
        /// time is due, anything else the next frame.
        /// </summary>
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext())
            {
                return;
            }
            Timer timer = new Timer { owner = owner, routine = routine, due = Time.time };
            if (routine.Current is WaitForSeconds wait)
            {
                timer.due += wait.seconds;
            }
            else
            {
                timer.frame = frame + 1;
            }
            Schedule(timer);
        }

        /// <summary>
        /// Work scheduled while this runs waits for the next frame.
        /// </summary>
        static void RunTimers()
        {
            timers.RemoveAll(t => t.owner.gameObject.destroyed);
            Timer[] due = timers.Where(t => t.frame < frame && t.due <= Time.time + 1e-4f).OrderBy(t => t.due).ToArray();
            foreach (Timer t in due)
            {
                if (!timers.Contains(t) || t.owner.gameObject.destroyed)
                {
                    continue;
                }
                if (t.rate > 0)
                {
                    t.due += t.rate;
                }
                else
                {
                    timers.Remove(t);
                }
                if (t.routine != null)
                {
                    Step(t.owner, t.routine);
                }
                else
                {
                    Call(t.owner, t.method);
                }
            }
        }

        /// <summary>
        /// Calls a script's method by name, private ones too; an exception is logged, as the
        /// engine does, and the frame goes on.
        /// </summary>
        static void Call(object target, string name, params object[] args)
        {
            Type[] types = Array.ConvertAll(args, a => a.GetType());
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                MethodInfo method = type.GetMethod(name, flags, null, types, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                    return;
                }
            }
        }
    }
}
