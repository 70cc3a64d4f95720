/*
 * Keeps a fire effect alive indefinitely while a looping sound is started, updated and stopped
 * alongside the base effect's lifecycle.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireConstantBaseScript : FireBaseScript
    {
        [HideInInspector]
        public LoopingAudioSource LoopingAudioSource;

        protected override void Awake()
        {
            base.Awake();
            // The looping audio wraps the base AudioSource with the base StartTime and StopTime
            // values.
            LoopingAudioSource = new LoopingAudioSource(this, AudioSource, StartTime, StopTime);
            Duration = 1000000000; // so we never stop
        }

        protected override void Update()
        {
            base.Update();
            // The looping sound is advanced every frame, after the base update has run.
            LoopingAudioSource.Update();
        }

        protected override void Start()
        {
            base.Start();
            // The sound starts only once the base Start has run, not in Awake.
            LoopingAudioSource.Play();
        }

        public override void Stop()
        {
            // The looping audio is told to stop before the base stop logic runs.
            LoopingAudioSource.Stop();
            base.Stop();
        }
    }
}
