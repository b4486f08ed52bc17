/*
 * Sizes and places one border wall at start by the pos string, top, right, left or bottom, putting
 * it just outside that screen edge at depth 8; any other value leaves scale and position at zero.
 */
using UnityEngine;

public class TopBorderFitting : MonoBehaviour {
    public string pos;

	void Start () {

        Vector3 size = new Vector3(0, 0, 0);
        Vector3 scale = new Vector3(0, 0, 0);
        Vector3 viewPos = new Vector3(0, 0, 0);

        if (pos == "top") {
            size = new Vector3(1, 1, 8);
            // Wall length is three times the world y of the viewport's top-right corner at that
            // depth.
            scale = new Vector3(Camera.main.ViewportToWorldPoint(size).y * 3, 1, 1);
            viewPos = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1.05f, 8f));
        } else if (pos == "right") {
            size = new Vector3(1, 1, 10);
            scale = new Vector3(1, Camera.main.ViewportToWorldPoint(size).y * 3, 1);
            // Viewport x 1.1 puts the right wall a tenth of the screen width past the edge.
            viewPos = Camera.main.ViewportToWorldPoint(new Vector3(1.1f, 0.5f, 8f));
        } else if (pos == "left") {
            size = new Vector3(1, 1, 10);
            scale = new Vector3(1, Camera.main.ViewportToWorldPoint(size).y * 3, 1);
            viewPos = Camera.main.ViewportToWorldPoint(new Vector3(-0.1f, 0.5f, 8f));    
        } else if (pos == "bottom") {
            size = new Vector3(1, 1, 8);
            scale = new Vector3(Camera.main.ViewportToWorldPoint(size).y * 3, 1, Camera.main.ViewportToWorldPoint(size).y);
            viewPos = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, -0.1f, 8f));
        }

        transform.localScale = scale;
        transform.position = viewPos;
	}
	
	void Update () {
	
	}
}
