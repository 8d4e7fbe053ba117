// Stand-in for UnityEngine (audio module): AudioSource, AudioClip and AudioSettings, printing what they play, written for this project.
using System;

namespace UnityEngine {
    public class AudioSource : Behaviour {
        bool _playing;
        double _playStart;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }

        /// <summary>
        /// True from Play until Stop, or until a clip that does not loop has run its length.
        /// </summary>
        public bool isPlaying {
            get {
                if (!_playing || clip == null) {
                    return false;
                }
                return loop || AudioSettings.dspTime - _playStart < clip.length / Math.Max(Math.Abs(pitch), 1e-6f);
            }
        }

        public void Play() {
            _playing = clip != null;
            _playStart = AudioSettings.dspTime;
            Print("Play", clip);
        }

        public void Stop() {
            _playing = false;
            Print("Stop", clip);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) {
            Print("PlayOneShot", clip);
        }

        void Print(string what, AudioClip printedClip) {
            if (mute) {
                return;
            }
            Console.WriteLine("[AudioSource " + gameObject.name + "] " + what + " " + (printedClip == null ? "none" : printedClip.name));
        }
    }

    public sealed class AudioClip : Object {
        int _samples;
        int _frequency;

        AudioClip() {
        }

        public int frequency => _frequency;
        public float length => _frequency == 0 ? 0f : _samples / (float)_frequency;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
            return new AudioClip { name = name, _samples = lengthSamples, _frequency = frequency };
        }
    }

    public static class AudioSettings {
        /// <summary>
        /// Seconds of the audio clock: the engine's unscaled frame time.
        /// </summary>
        public static double dspTime => Time.unscaledTime;
    }
}
