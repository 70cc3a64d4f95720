using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Plays an audio source in a loop, fading it in over startTime and out over stopTime.
    /// </summary>
    public class LoopingAudioSource
    {
        public AudioSource AudioSource { get; private set; }

        private readonly float startTime;
        private readonly float stopTime;
        private readonly float targetVolume;
        private bool stopping;

        public LoopingAudioSource(MonoBehaviour script, AudioSource audioSource, float startTime, float stopTime)
        {
            AudioSource = audioSource;
            this.startTime = startTime;
            this.stopTime = stopTime;
            targetVolume = audioSource.volume;
            audioSource.volume = 0;
        }

        public void Play()
        {
            stopping = false;
            AudioSource.loop = true;
            AudioSource.Play();
        }

        public void Stop()
        {
            stopping = true;
        }

        public void Update()
        {
            if (!AudioSource.isPlaying)
            {
                return;
            }
            float step = targetVolume * Time.deltaTime / (stopping ? -stopTime : startTime);
            AudioSource.volume = Mathf.Clamp(AudioSource.volume + step, 0, targetVolume);
            if (stopping && AudioSource.volume == 0)
            {
                AudioSource.Stop();
            }
        }
    }
}
