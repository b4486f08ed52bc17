using UnityEngine;

public class SplashScreen : MonoBehaviour {
	void Start () {
        t = 0;
	}

    private float t;
    // Update is called once per frame
    void Update () {
        t += Time.deltaTime;
        // Destroys the splash object about 1.5 seconds of scaled time after Start.
        if (t > 1.5f) {
            Destroy(this.gameObject);
        }
    }
}
