/*
 * Works like a coin but scales its parent: it grows the parent from zero to its starting scale,
 * scores 10 when the ball first touches it, then shrinks the parent, sets the spawn flag and
 * destroys the parent.
 */
using UnityEngine;

public class Donut : MonoBehaviour {
    private Vector3 initSize;
    private Vector3 finalSize;
    private bool scaleup;
    private bool scaledown;
    private float t;

    public Transform particles;

    void Start() {
        initSize = new Vector3(0, 0, 0);
        // The parent's scale is the target, so the whole donut object, not just this child,
        // animates.
        finalSize = transform.parent.transform.localScale;

        transform.parent.transform.localScale = initSize;

        scaleup = true;
        scaledown = false;
        t = 0;
    }

    void OnTriggerEnter(Collider other) {
        // Once shrinking, it has been scored; a new trigger entry scores nothing.
        if (other.tag == "ball" && !scaledown) {
            GetComponent<AudioSource>().Play();
            myGUI.incScore(10);
            scaledown = true;
            Instantiate(particles, transform.position, Quaternion.identity);
        }
    }

    void Update() {
        transform.Rotate(0, 300 * Time.deltaTime, 0);
        if (scaleup) {
            if (transform.parent.transform.localScale.x < finalSize.x) {
                transform.parent.transform.localScale = Vector3.Lerp(transform.parent.transform.localScale, finalSize, t);
                t += Time.deltaTime;
            } else {
                scaleup = false;
                t = 0;
            }
        }
        if (scaledown) {
            if (transform.parent.transform.localScale.x > initSize.x) {
                transform.parent.transform.localScale = Vector3.Lerp(transform.parent.transform.localScale, initSize, t);
                // At 1.5 times frame time, t reaches 1 about two-thirds of a second after starting
                // from zero; the spawn flag is set only then, so new items wait until the donut is
                // gone.
                t += 1.5f * Time.deltaTime;
            }
            if (t >= 1f) {
                scaledown = false;
                CoinsSpawner.spawn = true;
                Destroy(transform.parent.gameObject);
            }
        }
    }
}
