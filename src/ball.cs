/*
 * Plays the ball sound on every collision except with an object named Racket.
 */
using UnityEngine;

public class ball : MonoBehaviour {

    void OnCollisionEnter(Collision collision) {
        if (collision.transform.name != "Racket") {
            AudioEngine.playAudio("ball");
        }
    }
}
