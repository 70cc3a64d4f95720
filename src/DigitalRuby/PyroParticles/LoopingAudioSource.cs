using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Plays an audio source in a loop, fading it in over startTime and out over stopTime.
    /// </summary>
    public class LoopingAudioSource
    {
        private readonly AudioSource audioSource;
        private readonly float startTime;
        private readonly float stopTime;
        private readonly float targetVolume;
        private bool stopping;

        public LoopingAudioSource(MonoBehaviour script, AudioSource audioSource, float startTime, float stopTime)
        {
            this.audioSource = audioSource;
            this.startTime = startTime;
            this.stopTime = stopTime;
            targetVolume = audioSource.volume;
            audioSource.volume = 0;
        }

        public void Play()
        {
            stopping = false;
            audioSource.loop = true;
            audioSource.Play();
        }

        public void Stop()
        {
            stopping = true;
        }

        public void Update()
        {
            if (!audioSource.isPlaying)
            {
                return;
            }
            float step = targetVolume * Time.deltaTime / (stopping ? -stopTime : startTime);
            audioSource.volume = Mathf.Clamp(audioSource.volume + step, 0, targetVolume);
            if (stopping && audioSource.volume == 0)
            {
                audioSource.Stop();
            }
        }
    }
}
