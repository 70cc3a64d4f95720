using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Base of the fire effects: runs for Duration, then stops.
    /// </summary>
    public class FireBaseScript : MonoBehaviour
    {
        [HideInInspector]
        public AudioSource AudioSource;

        public float StartTime = 1f;
        public float StopTime = 3f;
        public float Duration = 2f;

        public bool Stopping { get; private set; }

        private float elapsed;

        protected virtual void Awake()
        {
            AudioSource = GetComponent<AudioSource>();
        }

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
            elapsed += Time.deltaTime;
            if (!Stopping && elapsed >= Duration)
            {
                Stop();
            }
        }

        public virtual void Stop()
        {
            Stopping = true;
        }
    }
}
