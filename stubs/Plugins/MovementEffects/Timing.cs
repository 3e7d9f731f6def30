// Stand-in for the More Effective Coroutines plug-in (MovementEffects.Timing): coroutines that yield
// the game time at which to go on (WaitForSeconds gives now + seconds; 0 or a time gone by means the
// next frame). They run on the host's frame loop in game time and belong to no GameObject; loading a scene ends them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MovementEffects
{
    public class Timing
    {
        sealed class Routine
        {
            public IEnumerator<float> body;
            public float resumeTime;
            public int resumeFrame;
            public bool done;
        }

        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>Starts the coroutine (its first part runs at once) and returns it.</summary>
        public static IEnumerator<float> RunCoroutine(IEnumerator<float> coroutine)
        {
            if (coroutine == null) return null;
            Routine r = new Routine { body = coroutine };
            routines.Add(r);
            Advance(r);
            return coroutine;
        }

        /// <summary>Ends the coroutine that RunCoroutine returned; true if it was running.</summary>
        public static bool KillCoroutines(IEnumerator<float> coroutine)
        {
            Routine r = routines.Find(x => x.body == coroutine && !x.done);
            if (r == null) return false;
            r.done = true;
            return true;
        }

        public static float WaitForSeconds(float waitTime)
        {
            if (float.IsNaN(waitTime)) waitTime = 0f;
            return Time.time + waitTime;
        }

        static void Advance(Routine r)
        {
            bool moved;
            try { moved = r.body.MoveNext(); }
            catch (Exception e)
            {
                Host.ReportException(e, "Timing coroutine " + r.body.GetType().Name);
                r.done = true;
                return;
            }
            if (!moved) { r.done = true; return; }
            r.resumeTime = r.body.Current;
            r.resumeFrame = Time.frameCount + 1;
        }

        internal static void HostRun()
        {
            if (routines.Count == 0) return;
            float now = Time.time;
            foreach (Routine r in routines.ToArray())
            {
                if (r.done || Time.frameCount < r.resumeFrame || now < r.resumeTime - 1e-4f) continue; // float rounding must not cost a frame
                Advance(r);
            }
            routines.RemoveAll(r => r.done);
        }

        internal static void HostClear() { routines.Clear(); }
    }
}
