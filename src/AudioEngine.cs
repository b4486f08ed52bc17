/*
 * Plays named clips from Resources through one static AudioSource that Start takes from this
 * object, so every static call depends on Start having run.
 */
using UnityEngine;

public class AudioEngine : MonoBehaviour {
    public static AudioSource audioSource;
    public static void setAudioFile(string name) {
        if (Resources.Load<AudioClip>(name).length == 0) {
            return;
        }
        audioSource.clip = Resources.Load<AudioClip>(name);
        audioSource.volume = 1f;
    } // end setAudioFile
    public static void playAudio(string name) {
        setAudioFile(name);
        // Rewinds so a replayed clip starts from its beginning.
        audioSource.time = 0f;
        audioSource.Play();
    } // end playAudio
    public static void stopAudio() {
        audioSource.Stop();
    } // end stopAudio
	void Start () {
        audioSource = GetComponent<AudioSource>();
	}
}
