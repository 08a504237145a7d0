// Plain stand-in for the Unity engine, not Unity's code: sound, physics, animation and particles.
// Nothing is heard or simulated: each keeps the state its callers set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool ignoreListenerVolume;
        public AudioClip clip;
        /// <summary>The one-shots this source was asked to play, in order.</summary>
        public List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class CapsuleCollider : Collider
    {
        public int direction = 1;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        /// <summary>A trigger stays set: no state machine consumes it here.</summary>
        public void SetTrigger(string name) { parameters[name] = true; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v; }
    }

    public class Animation : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
