// Stand-in for Unity's AudioSource, AudioClip and AudioListener: sources keep which clips play and
// for how long (a clip's length in game time); nothing is heard.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A clip of silence: the host makes one with AudioClip.Create(name, lengthSamples, channels,
    /// frequency, stream), e.g. Create("Shot", 44100, 1, 44100, false) lasts one second.
    /// </summary>
    public class AudioClip : Object
    {
        public int samples { get; private set; }
        public int frequency { get; private set; }

        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.samples = lengthSamples;
            clip.frequency = frequency;
            return clip;
        }
    }

    /// <summary>
    /// The ears of the scene: a master volume, and pause, which holds every source where it is.
    /// </summary>
    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;

        internal static void HostReset()
        {
            volume = 1f;
            pause = false;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;

        /// <summary>
        /// Seconds into the clip that Play started.
        /// </summary>
        public float time;

        bool playing;

        // The clips PlayOneShot started and the seconds each has left.
        readonly List<AudioClip> oneShots = new List<AudioClip>();
        readonly List<float> oneShotsLeft = new List<float>();

        /// <summary>
        /// True while the clip or a one-shot is sounding.
        /// </summary>
        public bool isPlaying { get { return playing || oneShots.Count > 0; } }

        /// <summary>
        /// The one-shots still sounding, oldest first; the host reads it.
        /// </summary>
        public IReadOnlyList<AudioClip> playingOneShots { get { return oneShots; } }

        public void Play()
        {
            if (clip == null)
                return;
            playing = true;
            time = 0f;
        }

        public void Stop()
        {
            playing = false;
            time = 0f;
            oneShots.Clear();
            oneShotsLeft.Clear();
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null)
                return;
            oneShots.Add(clip);
            oneShotsLeft.Add(clip.length);
        }

        /// <summary>
        /// Plays the clip once from a new object at that position, which is destroyed when it ends.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            if (clip == null)
                return;
            GameObject gameObject = new GameObject("One shot audio");
            gameObject.transform.position = position;
            AudioSource source = gameObject.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Destroy(gameObject, clip.length);
        }

        // A source plays its clip when it wakes if playOnAwake, and falls silent when switched off.
        void OnEnable()
        {
            if (playOnAwake)
                Play();
        }

        void OnDisable()
        {
            Stop();
        }

        protected internal override void HostUpdate(float deltaTime)
        {
            if (AudioListener.pause)
                return;
            float played = deltaTime * Mathf.Abs(pitch);
            for (int i = oneShots.Count - 1; i >= 0; i--)
            {
                oneShotsLeft[i] -= played;
                if (oneShotsLeft[i] <= 0f)
                {
                    oneShots.RemoveAt(i);
                    oneShotsLeft.RemoveAt(i);
                }
            }
            if (!playing)
                return;
            if (clip == null)
            {
                playing = false;
                time = 0f;
                return;
            }
            time += played;
            float length = clip.length;
            if (time < length)
                return;
            if (loop && length > 0f)
            {
                time %= length;
            }
            else
            {
                playing = false;
                time = 0f;
            }
        }
    }
}
