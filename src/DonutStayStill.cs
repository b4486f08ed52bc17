/*
 * Rocks the object about the vertical axis between 75 and 105 degrees, moving t back and forth
 * between about 0 and 1 at twice frame time, so each sweep takes about half a second.
 */
using UnityEngine;

public class DonutStayStill : MonoBehaviour {
    Quaternion initRot;
    Quaternion finalRot;
    float t;
    bool inc;
	void Start () {
        initRot = Quaternion.Euler(0, 75, 0);
        finalRot = Quaternion.Euler(0, 105, 0);
        t = 0;
        inc = true;
	}

	void Update () {
        transform.rotation = Quaternion.Lerp(initRot, finalRot, t);
        if (inc) {
            if (t >= 1) {
                inc = false;
            }
            t += 2 * Time.deltaTime;
        }
        else {
            if (t <= 0) {
                inc = true;
            }
            t -= 2 * Time.deltaTime;
        }
	}
}
