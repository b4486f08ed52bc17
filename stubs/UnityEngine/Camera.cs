// A plain stand-in for Unity's Camera and Screen: a perspective view from the camera's position along
// +z over a portrait phone's screen. It draws nothing.
using System;

namespace UnityEngine {
    public class Camera : Component {
        private const float FieldOfView = 60f;

        // The camera on the active object tagged "MainCamera".
        public static Camera main {
            get {
                GameObject[] cameras = GameObject.FindGameObjectsWithTag("MainCamera");
                return cameras.Length == 0 ? null : cameras[0].GetComponent<Camera>();
            }
        }

        // The view's height at one unit of depth.
        private float Height => 2 * MathF.Tan(FieldOfView * MathF.PI / 360f);
        private float Aspect => (float)Screen.width / Screen.height;

        public Vector3 ViewportToWorldPoint(Vector3 position) {
            float h = Height * position.z;
            return transform.position + new Vector3((position.x - 0.5f) * h * Aspect, (position.y - 0.5f) * h, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position) {
            Vector3 d = position - transform.position;
            float h = Height * d.z;
            return new Vector3((d.x / (h * Aspect) + 0.5f) * Screen.width, (d.y / h + 0.5f) * Screen.height, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }
    }

    public static class Screen {
        public static int width => 1080;
        public static int height => 1920;
    }
}
