// Engine stand-in: Unity's AudioSource. Nothing is heard; it records what it plays and for how long.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public static readonly List<string> played = new List<string>();

        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        public float volume = 1f;
        public float pitch = 1f;
        public float time;
        public float minDistance = 1f;
        public float maxDistance = 500f;
        public AudioRolloffMode rolloffMode;
        bool playing;
        float startedAt;

        public bool isPlaying
        {
            // Ignores pitch and time here; in Unity a higher pitch ends the clip sooner.
            get { return playing && clip != null && (loop || Time.time - startedAt < clip.length); }
        }

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
            Record(clip);
        }

        public void Stop()
        {
            playing = false;
        }

        public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f)
        {
            Record(oneShot);
        }

        public static void PlayClipAtPoint(AudioClip oneShot, Vector3 position, float volume = 1f)
        {
            Record(oneShot);
        }

        static void Record(AudioClip c)
        {
            if (c != null)
                played.Add(c.name);
        }
    }
}
