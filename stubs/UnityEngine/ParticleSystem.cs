// Stand-in for Unity's ParticleSystem: a list of particles that appear at the object's position on
// Emit and die when their lifetime runs out. Play and Stop only keep the
// playing flag (there is no emission rate); a system with a duration plays that long from being
// switched on; switching the object off kills the particles. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position;
            public float remainingLifetime;
        }

        public float startLifetime = 5f;
        public int maxParticles = 1000;
        // How long it plays once switched on, as a prefab that plays on awake (0: only Play starts it).
        public float duration;

        bool playing;
        float playedFor;
        readonly List<Particle> particles = new List<Particle>();

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }

        public void Clear()
        {
            particles.Clear();
        }

        /// <summary>
        /// Adds count particles at the object's position, at rest, each living startLifetime.
        /// </summary>
        public void Emit(int count)
        {
            for (int i = 0; i < count && particles.Count < maxParticles; i++)
            {
                Particle particle = new Particle();
                particle.position = transform.position;
                particle.remainingLifetime = startLifetime;
                particles.Add(particle);
            }
        }

        /// <summary>
        /// True while playing or while any particle lives (here or, withChildren, in a child system).
        /// </summary>
        public bool IsAlive(bool withChildren = true)
        {
            if (playing || particles.Count > 0)
                return true;
            if (!withChildren)
                return false;
            foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
                if (child != this && (child.playing || child.particles.Count > 0))
                    return true;
            return false;
        }

        /// <summary>
        /// Copies the live particles into the array, as many as fit; returns how many were copied.
        /// </summary>
        public int GetParticles(Particle[] particles)
        {
            int count = Mathf.Min(particles.Length, this.particles.Count);
            for (int i = 0; i < count; i++)
                particles[i] = this.particles[i];
            return count;
        }

        /// <summary>
        /// Replaces the particles with the first size entries of the array (up to maxParticles).
        /// </summary>
        public void SetParticles(Particle[] particles, int size)
        {
            this.particles.Clear();
            int count = Mathf.Min(Mathf.Min(size, particles.Length), maxParticles);
            for (int i = 0; i < count; i++)
                this.particles.Add(particles[i]);
        }

        // Switching the object off or on again kills the particles and stops the system.
        void OnEnable()
        {
            Clear();
            if (duration > 0f) playing = true;
            playedFor = 0f;
        }

        void OnDisable()
        {
            Stop();
            Clear();
        }

        protected internal override void HostUpdate(float deltaTime)
        {
            playedFor += deltaTime;
            if (duration > 0f && playedFor >= duration) playing = false;
            for (int i = particles.Count - 1; i >= 0; i--)
            {
                Particle particle = particles[i];
                particle.remainingLifetime -= deltaTime;
                if (particle.remainingLifetime <= 0f)
                {
                    particles.RemoveAt(i);
                    continue;
                }
                particles[i] = particle;
            }
        }
    }
}
