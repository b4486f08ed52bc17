/*
 * Destroys its object about one second after its first update.
 */
using UnityEngine;

public class PartclesDestroy : MonoBehaviour {
    private float time = 1f;

	void Update () {
        time -= Time.deltaTime;
        if (time < 0) {
            Destroy(gameObject);
        }
	}
}
