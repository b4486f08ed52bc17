// A plain stand-in for Unity's Input and Time: no device; the host sets the finger and the keys, and
// SceneRunner sets the frame's time.
namespace UnityEngine {
    public static class Input {
        private static bool held, began;
        private static string keyReleased;

        public static Vector3 mousePosition { get; private set; }

        // True in the frame the touch began.
        public static bool GetMouseButtonDown(int button) => button == 0 && began;
        public static bool GetMouseButton(int button) => button == 0 && held;
        // True in the frame the key was let go.
        public static bool GetKeyUp(string name) => name == keyReleased;

        // The host's side: a finger put on, or dragged to, a point of the screen; the finger lifted;
        // a key let go.
        public static void Touch(Vector3 position) {
            began |= !held;
            held = true;
            mousePosition = position;
        }

        public static void Release() => held = false;

        public static void ReleaseKey(string name) => keyReleased = name;

        internal static void EndFrame() {
            began = false;
            keyReleased = null;
        }
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
    }
}
