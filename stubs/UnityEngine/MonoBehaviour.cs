// Stand-in for the Unity engine: MonoBehaviour with coroutines and Invoke by method name, run by
// the frames and timers of Host.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield; the rest runs as its waits come due.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Host.Step(this, routine);
            return new Coroutine();
        }

        public void Invoke(string methodName, float time)
        {
            Host.Schedule(new Host.Timer { owner = this, method = methodName, due = Time.time + time });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.Schedule(new Host.Timer { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Host.timers.RemoveAll(t => t.owner == this && t.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return Host.timers.Exists(t => t.owner == this && t.method == methodName);
        }
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
