// A stand-in for the Unity engine, not the engine itself: sound. Nothing is heard; each clip played
// or stopped is printed as one line.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public float volume { get; set; } = 1;

        bool playing;

        public void Play()
        {
            playing = true;
            Host.Print("sound: play " + Name(clip) + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            if (!playing) return;
            playing = false;
            Host.Print("sound: stop " + Name(clip));
        }

        public void PlayOneShot(AudioClip clip) => Host.Print("sound: play " + Name(clip));

        static string Name(AudioClip clip) => clip?.name ?? "(no clip)";
    }
}
