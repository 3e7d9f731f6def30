// Stand-in for Unity's MonoBehaviour: the base of the game's scripts. Invoke/InvokeRepeating by
// method name (run while inactive, stop on destroy) and coroutines (stop when the object is deactivated).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }

        public void Invoke(string methodName, float time) { Scheduler.AddInvoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Scheduler.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke() { Scheduler.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { Scheduler.CancelInvoke(this, methodName); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Scheduler.StartCoroutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = Messages.CallForEnumerator(this, methodName, value);
            if (routine == null) return null;
            return Scheduler.StartCoroutine(this, routine, methodName);
        }

        public void StopAllCoroutines() { Scheduler.StopAll(this); }
    }
}
