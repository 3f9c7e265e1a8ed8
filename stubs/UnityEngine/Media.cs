// A plain stand-in for the Unity engine: animation, sound and UI text, which record what they were told.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        string state;
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void Play(string stateName) => state = stateName;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) => this.state = state;
        public bool IsName(string name) => state == name;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>Recorded for the host: how many times a sound was started.</summary>
        public int Starts { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Starts++;
        }

        public void PlayOneShot(AudioClip clip) => Play();
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
