// A plain stand-in for Unity (see README.md): audio sources and clips, video players. No sound or
// picture; playback is a clock that advances with the frames and stops at the clip's length.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal AudioClip() { }
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour, ITicking
    {
        [SerializeField] private AudioClip m_Clip;
        [SerializeField] private bool m_Mute, m_Loop;
        [SerializeField] private Audio.AudioMixerGroup m_Output;
        private float m_Time;

        public AudioClip clip { get => m_Clip; set => m_Clip = value; }
        public bool mute { get => m_Mute; set => m_Mute = value; }
        public bool loop { get => m_Loop; set => m_Loop = value; }
        public Audio.AudioMixerGroup outputAudioMixerGroup { get => m_Output; set => m_Output = value; }
        public bool isPlaying { get; private set; }

        /// <summary>Plays the clip from the start (again, if it was playing), or resumes it where Pause left it.</summary>
        public void Play()
        {
            if (m_Clip == null) return;
            if (isPlaying) m_Time = 0;
            isPlaying = true;
        }

        public void Pause() => isPlaying = false;

        public void Stop()
        {
            isPlaying = false;
            m_Time = 0;
        }

        void ITicking.Tick(float deltaTime)
        {
            if (!isPlaying || m_Clip == null) return;
            m_Time += deltaTime;
            if (m_Time < m_Clip.length) return;
            if (m_Loop) m_Time %= m_Clip.length > 0 ? m_Clip.length : 1;
            else Stop();
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour, ITicking
    {
        [SerializeField] private bool m_PlayOnAwake = true;
        [SerializeField] private double m_Length;

        public bool playOnAwake { get => m_PlayOnAwake; set => m_PlayOnAwake = value; }
        /// <summary>The clip's length in seconds, set by the host (there is no clip file).</summary>
        public double length { get => m_Length; set => m_Length = value; }
        public double time { get; set; }
        public bool isPlaying { get; private set; }
        public bool isPrepared { get; private set; }

        internal override void OnEngineAwake()
        {
            if (m_PlayOnAwake) Play();
        }

        public void Play() => isPlaying = isPrepared = true;
        public void Pause() => isPlaying = false;

        public void Stop()
        {
            isPlaying = isPrepared = false;
            time = 0;
        }

        void ITicking.Tick(float deltaTime)
        {
            if (!isPlaying || !isActiveAndEnabled) return;
            time += deltaTime;
            if (time < m_Length) return;
            time = m_Length;
            isPlaying = false;
        }
    }
}
