// A stand-in for the Unity engine's built-in components that the game only sets or plays: not Unity's code.
// No rendering, sound or physics: their state stays for the host's text view and the tests to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string state;
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public readonly HashSet<string> triggers = new HashSet<string>();

        public void Play(string stateName) => state = stateName;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;
        public void SetTrigger(string name) => triggers.Add(name);
        public void ResetTrigger(string name) => triggers.Remove(name);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        public int timesPlayed { get; private set; }

        public void Play() { isPlaying = true; timesPlayed++; }
        public void Stop() => isPlaying = false;
    }

    public class AudioListener : Behaviour { }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public bool flipX, flipY;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D { }
}
