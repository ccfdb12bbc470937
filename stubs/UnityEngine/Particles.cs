// Stand-in for Unity's engine: ParticleSystem (state only, no particles are simulated or drawn).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        float duration = 5f, start;
        bool loop = true, playOnAwake = true, playing;
        MinMaxGradient startColor = Color.white, overLifetime = Color.white;
        bool overLifetimeOn;

        public MainModule main => new MainModule(this);
        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule(this);
        /// <summary>
        /// isPlaying turns false as soon as duration has passed on a non-looping system. In Unity
        /// it stays true until the last emitted particle dies, but this stub simulates no
        /// particles.
        /// </summary>
        public bool isPlaying => playing && (loop || Time.time - start < duration);
        public bool isStopped => !isPlaying;

        void OnEnable() { if (playOnAwake) Play(false); }
        void OnDisable() { playing = false; }

        public void Play() => Play(true);
        /// <summary>
        /// Calling Play again on a playing system resets its start time here. In Unity, Play has no
        /// effect on a system that is already playing.
        /// </summary>
        public void Play(bool withChildren)
        {
            foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
                if (p.gameObject.activeInHierarchy) { p.playing = true; p.start = Time.time; }
        }
        public void Stop() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.playing = false; }

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get { return ps.duration; } set { ps.duration = value; } }
            public bool loop { get { return ps.loop; } set { ps.loop = value; } }
            public bool playOnAwake { get { return ps.playOnAwake; } set { ps.playOnAwake = value; } }
            public MinMaxGradient startColor { get { return ps.startColor; } set { ps.startColor = value; } }
        }

        public struct ColorOverLifetimeModule
        {
            readonly ParticleSystem ps;
            internal ColorOverLifetimeModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get { return ps.overLifetimeOn; } set { ps.overLifetimeOn = value; } }
            public MinMaxGradient color { get { return ps.overLifetime; } set { ps.overLifetime = value; } }
        }

        public struct MinMaxGradient
        {
            public Color color;
            public Gradient gradient;
            public MinMaxGradient(Color color) { this.color = color; gradient = null; }
            public MinMaxGradient(Gradient gradient) { color = Color.white; this.gradient = gradient; }
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
            public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
        }
    }
}
