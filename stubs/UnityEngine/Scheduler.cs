// Stand-in for Unity's delayed calls and coroutine runner: Invoke/InvokeRepeating by method name
// (on game time; they go on while the object is inactive and end when it is destroyed) and
// MonoBehaviour coroutines (WaitForSeconds, null, a nested IEnumerator or Coroutine; they end when
// the object is deactivated).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scheduler
    {
        sealed class InvokeEntry
        {
            public MonoBehaviour target;
            public string name;
            public double due;
            public float repeat;
            public long seq;
            public bool dead;
        }

        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static long seq;

        internal static void Clear()
        {
            invokes.Clear();
            foreach (Coroutine c in coroutines) c.done = true;
            coroutines.Clear();
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour target, string name, float time, float repeat)
        {
            if (target.hostDestroyed) return;
            invokes.Add(new InvokeEntry { target = target, name = name, due = Time.timeD + Math.Max(0f, time), repeat = repeat, seq = seq++ });
        }

        internal static void CancelInvoke(MonoBehaviour target, string name)
        {
            foreach (InvokeEntry e in invokes)
                if (e.target == (object)target && (name == null || e.name == name)) e.dead = true;
            invokes.RemoveAll(e => e.dead);
        }

        internal static void RunInvokes()
        {
            if (invokes.Count == 0) return;
            double now = Time.timeD + 1e-7;
            InvokeEntry[] snap = invokes.FindAll(e => !e.dead && e.due <= now).ToArray();
            Array.Sort(snap, (a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
            foreach (InvokeEntry e in snap)
            {
                while (!e.dead && e.due <= now)
                {
                    if (e.target.hostDestroyed) { e.dead = true; break; }
                    if (e.repeat > 0f) e.due += e.repeat;
                    else e.dead = true;
                    Fire(e);
                }
            }
            invokes.RemoveAll(e => e.dead);
        }

        static void Fire(InvokeEntry e)
        {
            MethodInfo m = Messages.FindNoArgs(e.target.GetType(), e.name);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.name + " couldn't be called.");
                return;
            }
            Host.Invoke(e.target, m, null);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.hostDestroyed || !owner.hostGameObject.hostAwakeState)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, methodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == (object)owner) c.done = true;
        }

        internal static void RemoveAll(MonoBehaviour owner)
        {
            StopAll(owner);
            foreach (InvokeEntry e in invokes)
                if (e.target == (object)owner) e.dead = true;
        }

        internal static void RunCoroutines()
        {
            if (coroutines.Count == 0) return;
            Coroutine[] snap = coroutines.ToArray();
            foreach (Coroutine c in snap)
            {
                if (c.done) continue;
                if (Time.frameCount < c.resumeFrame) continue;
                if (Time.timeD + 1e-7 < c.resumeTime) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                c.waitFor = null;
                Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Host.ReportException(e, "coroutine " + (c.methodName ?? top.GetType().Name) + " on '" + c.owner.name + "'");
                    c.done = true;
                    return;
                }
                if (c.done) return;
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; return; }
                    continue;
                }
                object y = top.Current;
                c.resumeFrame = Time.frameCount + 1;
                c.resumeTime = 0;
                WaitForSeconds w = y as WaitForSeconds;
                if (w != null) { c.resumeTime = Time.timeD + w.seconds; return; }
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { c.stack.Push(nested); continue; }
                Coroutine other = y as Coroutine;
                if (other != null && !other.done) c.waitFor = other;
                // Any other yielded value, such as WaitForEndOfFrame or WaitForFixedUpdate, only
                // resumes the coroutine on the next frame here; Unity gives those instructions
                // their own timing.
                return;
            }
        }
    }
}
