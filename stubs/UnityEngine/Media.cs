// Stand-in for the game engine (not the engine itself): sound, animation, text, materials and
// the debug output. Nothing is heard or drawn: each keeps the state that scripts can read back.
using System;

namespace UnityEngine
{
    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        double startedAt;

        /// <summary>Seconds of scaled time since Play started the sound from its beginning.</summary>
        public float time
        {
            get { return isPlaying ? (float)(Engine.clock - startedAt) : 0; }
        }

        public void Play()
        {
            isPlaying = true;
            startedAt = Engine.clock;
        }

        public void PlayOneShot(AudioClip clip)
        {
            isPlaying = true;
        }
    }

    public class Animation : Behaviour
    {
        string playing;

        public void CrossFade(string animation)
        {
            playing = animation;
        }

        public bool IsPlaying(string animation)
        {
            return playing == animation;
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Material(string name)
        {
            this.name = name;
        }

        public Material(Material source) : this(source.name)
        {
        }
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];

        /// <summary>Each get returns new copies.</summary>
        public Material[] materials
        {
            get { return Array.ConvertAll(shared, m => new Material(m)); }
            set { shared = value; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log.Add(message == null ? "Null" : message.ToString());
        }

        /// <summary>Draws nothing: there is no renderer.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to)
        {
            Engine.lines.Add(new[] { from, to });
        }
    }
}
