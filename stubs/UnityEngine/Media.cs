// Stand-in for UnityEngine's sound, animation, rendering and text components: nothing is heard or drawn, what was played is kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();
        public AudioClip clip;
        public bool isPlaying;

        /// <summary>
        /// isPlaying stays true here until Stop, whereas in Unity it turns false once the clip has
        /// finished.
        /// </summary>
        public void Play()
        {
            PlayOneShot(clip);
            isPlaying = true;
        }

        public void Stop()
        {
            if (isPlaying)
                Console.WriteLine(gameObject.name + " stops its sound");
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(gameObject.name + " plays sound " + clip);
            played.Add(clip);
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public readonly List<string> played = new List<string>();

        /// <summary>
        /// An unknown name creates a new state with speed 1, whereas Unity returns null for a clip
        /// the Animation does not have.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

        public void Play() => Play("default");

        public void Play(string animation)
        {
            Console.WriteLine(gameObject.name + " plays animation " + animation + " at speed " + this[animation].speed);
            played.Add(animation);
        }

        public void Stop() => Console.WriteLine(gameObject.name + " stops its animation");
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class GUIText : Component
    {
        public string text;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}
