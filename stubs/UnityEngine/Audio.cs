// A plain stand-in for Unity's Resources, AudioClip and AudioSource: clips are the WAV files in
// Resources/ beside the program, and playing one writes a line in place of the sound device.
using System;
using System.IO;
using System.Text;

namespace UnityEngine {
    public static class Resources {
        // The clip from Resources/<path>.wav, or null when there is none.
        public static T Load<T>(string path) where T : Object {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
            if (typeof(T) != typeof(AudioClip) || !File.Exists(file)) {
                return null;
            }
            return new AudioClip { name = path, length = WavLength(File.ReadAllBytes(file)) } as T;
        }

        // The data chunk's size over the format chunk's bytes per second.
        private static float WavLength(byte[] wav) {
            int byteRate = 0;
            for (int at = 12; at + 8 <= wav.Length; at += 8 + BitConverter.ToInt32(wav, at + 4)) {
                string chunk = Encoding.ASCII.GetString(wav, at, 4);
                if (chunk == "fmt ") {
                    byteRate = BitConverter.ToInt32(wav, at + 16);
                } else if (chunk == "data" && byteRate > 0) {
                    return BitConverter.ToInt32(wav, at + 4) / (float)byteRate;
                }
            }
            return 0;
        }
    }

    public class AudioClip : Object {
        public float length { get; internal set; }
    }

    public class AudioSource : Component {
        public AudioClip clip;
        public float volume = 1f;
        public float time;

        public void Play() {
            if (clip != null) {
                Console.WriteLine("sound: " + clip.name);
            }
        }

        public void Stop() {
        }
    }
}
