/*
 * Animates a spinning coin that grows from zero to its prefab scale, and on contact with the ball
 * scores 8, spawns particles, frees its child rigidbodies, signals the spawner, then shrinks and
 * destroys itself.
 */
using UnityEngine;

public class Coin : MonoBehaviour {
    private Vector3 initSize;
    private Vector3 finalSize;
    private bool scaleup;
    private bool scaledown;
    private float t;

    public Transform particles;

	void Start () {
        initSize = new Vector3(0, 0, 0);
        finalSize = transform.localScale;

        transform.localScale = initSize;

        scaleup = true;
        scaledown = false;
        t = 0;
	}

    void breakIt() {
        Rigidbody[] rigidbodies = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody child in rigidbodies) {
            child.isKinematic = false;
        }
    }

    void OnTriggerEnter(Collider other) {
        if (other.tag == "ball") {
            // Removing the collider stops the ball from scoring the same coin twice.
            Destroy(gameObject.GetComponent("SphereCollider"));
            GetComponent<AudioSource>().Play();
            myGUI.incScore(8);
            Instantiate(particles, transform.position, Quaternion.identity);
            scaledown = true;
            breakIt();
            CoinsSpawner.spawn = true;
            // Renaming hides this dying coin from the spawner's lookup for Coin(Clone), so the
            // next coins can appear while it shrinks.
            gameObject.name = "Broken Coin";
        }
    }

    void Update() {
        transform.Rotate(0, 300 * Time.deltaTime, 0);

        if (scaleup) {
            if (transform.localScale.x < finalSize.x) {
                transform.localScale = Vector3.Lerp(transform.localScale, finalSize, t);
                t += Time.deltaTime;
            } else {
                scaleup = false;
                t = 0;
            }
        }

        if (scaledown) {
            if (transform.localScale.x > initSize.x) {
                transform.localScale = Vector3.Lerp(transform.localScale, initSize, t);
            }
            if (t >= 1f) {
                scaledown = false;
                Destroy(gameObject);
            }
            // t grows at a tenth of frame time, so starting from zero the coin is destroyed about
            // ten seconds later.
            t += Time.deltaTime / 10;
        }
    }
}
