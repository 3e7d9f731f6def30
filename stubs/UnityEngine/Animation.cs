// Stand-in for Unity's legacy Animation, AnimationClip, AnimationState, AnimationEvent, PlayMode and
// WrapMode: named clips with lengths whose states keep time each frame, and whose events are sent to
// the object as the clip passes them. Nothing is posed or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public enum PlayMode
    {
        StopSameLayer = 0
    }

    /// <summary>
    /// A method name sent at a time of a clip.
    /// </summary>
    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    /// <summary>
    /// The host makes clips: new AnimationClip { name = "Hit2", length = 0.5f }, with events added to
    /// its events list.
    /// </summary>
    public class AnimationClip : Object
    {
        public float length;
        public WrapMode wrapMode = WrapMode.Default;
        public List<AnimationEvent> events = new List<AnimationEvent>();
    }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float time;
        public float speed = 1f;
        public float weight;
        public bool enabled;
        public WrapMode wrapMode = WrapMode.Default;

        public float length { get { return clip != null ? clip.length : 0f; } }

        // Weight change per second while fading (negative fades out), and whether the events at
        // time 0 are still to be sent after a start.
        internal float fadeRate;
        internal bool fromStart;
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// The default clip, played by Play().
        /// </summary>
        public AnimationClip clip;
        public WrapMode wrapMode = WrapMode.Once;
        public bool playAutomatically = true;

        readonly List<AnimationState> states = new List<AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState state in states)
                    if (state.name == name)
                        return state;
                return null;
            }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState state = this[newName];
            if (state == null)
            {
                state = new AnimationState();
                state.name = newName;
                states.Add(state);
            }
            state.clip = clip;
            state.wrapMode = clip.wrapMode;
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return state != null && state.enabled;
        }

        // The default clip plays when the object is switched on, if playAutomatically.
        void OnEnable()
        {
            if (playAutomatically)
                Play();
        }

        public bool Play()
        {
            if (clip == null)
                return false;
            if (this[clip.name] == null)
                AddClip(clip, clip.name);
            return Play(clip.name);
        }

        /// <summary>
        /// Plays the clip at full weight and stops the others. A clip already playing goes on from
        /// where it is; one that had stopped starts from its beginning.
        /// </summary>
        public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState played = this[animation];
            if (played == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState state in states)
                if (state != played)
                    StopState(state);
            Start(played);
            played.weight = 1f;
            played.fadeRate = 0f;
            return true;
        }

        /// <summary>
        /// Fades the clip in over fadeLength seconds while the others fade out; they keep playing
        /// (and sending their events) until their weight reaches 0.
        /// </summary>
        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState played = this[animation];
            if (played == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return;
            }
            if (fadeLength <= 0f)
            {
                Play(animation, mode);
                return;
            }
            foreach (AnimationState state in states)
                if (state != played && state.enabled)
                    state.fadeRate = -1f / fadeLength;
            Start(played);
            played.fadeRate = 1f / fadeLength;
        }

        public void Stop()
        {
            foreach (AnimationState state in states)
                StopState(state);
        }

        static void Start(AnimationState state)
        {
            if (state.enabled)
                return;
            state.enabled = true;
            state.time = 0f;
            state.fromStart = true;
        }

        static void StopState(AnimationState state)
        {
            state.enabled = false;
            state.time = 0f;
            state.weight = 0f;
            state.fadeRate = 0f;
        }

        protected internal override void HostUpdate(float deltaTime)
        {
            foreach (AnimationState state in states.ToArray())
            {
                if (!state.enabled)
                    continue;
                Advance(state, deltaTime);
                if (!state.enabled || state.fadeRate == 0f)
                    continue;
                state.weight += state.fadeRate * deltaTime;
                if (state.weight >= 1f)
                {
                    state.weight = 1f;
                    state.fadeRate = 0f;
                }
                else if (state.weight <= 0f)
                {
                    StopState(state);
                }
            }
        }

        void Advance(AnimationState state, float deltaTime)
        {
            float length = state.length;
            float from = state.time;
            float to = from + deltaTime * state.speed;
            bool fromStart = state.fromStart;
            state.fromStart = false;
            WrapMode mode = state.wrapMode == WrapMode.Default ? wrapMode : state.wrapMode;
            bool loops = mode == WrapMode.Loop || mode == WrapMode.PingPong;

            if (loops && length > 0f)
            {
                // Each pass over the clip's end sends the rest of that lap, then the next lap from 0.
                while (to >= length)
                {
                    SendEvents(state, from, length, fromStart);
                    if (!state.enabled)
                        return;
                    from = 0f;
                    to -= length;
                    fromStart = true;
                }
                SendEvents(state, from, to, fromStart);
                if (state.enabled)
                    state.time = to;
                return;
            }

            if (to >= length)
            {
                SendEvents(state, from, length, fromStart);
                if (!state.enabled)
                    return;
                if (mode == WrapMode.ClampForever)
                    state.time = length;
                else
                    StopState(state);
                return;
            }
            SendEvents(state, from, to, fromStart);
            if (state.enabled)
                state.time = to;
        }

        /// <summary>
        /// Sends the events in (from, to], or [from, to] right after a start.
        /// </summary>
        void SendEvents(AnimationState state, float from, float to, bool includeFrom)
        {
            if (state.clip == null)
                return;
            foreach (AnimationEvent animationEvent in state.clip.events.ToArray())
            {
                float at = animationEvent.time;
                bool crossed = (at > from || (includeFrom && at == from)) && at <= to;
                if (!crossed || string.IsNullOrEmpty(animationEvent.functionName))
                    continue;
                gameObject.SendMessage(animationEvent.functionName, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Mecanim's Animator: keeps the parameters the game sets.
    /// </summary>
    public class Animator : Behaviour
    {
        public bool applyRootMotion;

        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }
}
