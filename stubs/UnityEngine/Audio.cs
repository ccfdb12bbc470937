// Stand-in for Unity's engine: AudioClip and AudioSource (state only, no sound output).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        // Settable in the stand-in so the host can give a clip its length.
        public float length { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop, playOnAwake = true;
        bool playing;
        float start, pausedAt = -1f;

        // Game time since the clip started (kept while paused).
        public float time => !playing ? 0f : pausedAt >= 0 ? pausedAt : Time.time - start;
        public bool isPlaying => playing && pausedAt < 0 && clip != null && (loop || time < clip.length);

        void OnEnable() { if (playOnAwake) Play(); }
        void OnDisable() { Stop(); }

        public void Play()
        {
            if (!isActiveAndEnabled) return;
            playing = true; pausedAt = -1f; start = Time.time;
        }
        public void Pause() { if (playing && pausedAt < 0) pausedAt = time; }
        public void Stop() { playing = false; pausedAt = -1f; }
    }
}
