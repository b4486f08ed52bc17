/*
 * Places the racket at the lower middle of the screen, then hides it; each ball collision plays a
 * sound and scores one point.
 */
using UnityEngine;

public class Racket : MonoBehaviour {
    void Start() {
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.22f, 9.2f));
        gameObject.SetActive(false);
    }
    void OnCollisionEnter(Collision collision) {
        if (collision.transform.tag == "ball") {
            AudioEngine.playAudio("racket");
            myGUI.incScore(1);
        }
    }
}
