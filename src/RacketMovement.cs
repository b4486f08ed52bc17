/*
 * Lets a press-and-drag move the racket sideways under the pointer and tilts it in proportion to
 * its world x position.
 */
using UnityEngine;

public class RacketMovement : MonoBehaviour {
    private Vector3 screenPoint;
    private Vector3 offset;
    public float rotationFactor;
    void setRotation() {
        // With rotationFactor 10, a racket at x = 2 tilts 20 degrees about z.
        float rotationVal = transform.position.x * rotationFactor;
        transform.rotation = Quaternion.Euler(0, 0, rotationVal);
    }
    void Update() {
        // single touch object move
        if (Input.GetMouseButtonDown(0)) {
            // Keeps the racket's screen depth so later pointer positions convert to world points
            // at the same distance.
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            setRotation();
        }
        if (Input.GetMouseButton(0)) {
            Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint);
            Vector3 newPosition = transform.position;
            // Only x follows the pointer, so the racket keeps its height and depth.
            newPosition.x = currentPosition.x;
            transform.position = newPosition;

            // rotation
            setRotation();
        }
    }
}
