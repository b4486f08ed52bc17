// Not a Unity class: the host's side of this stand-in, what the Unity player does with a loaded scene.
// It holds the scene's live objects, keeps prefabs out of it and runs its frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement {
    public static class SceneRunner {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        // Empties the scene, as loading a new one does.
        public static void Clear() {
            objects.Clear();
            GUI.lastLabel = null;
            Input.Release();
            Input.EndFrame();
        }

        // Takes the object and its children out of the scene: nothing finds or updates them.
        public static void Prefab(GameObject root) {
            objects.Remove(root);
            foreach (Transform child in root.transform.children) {
                Prefab(child.gameObject);
            }
        }

        // One frame: Start for each active script that has not started, then Update, LateUpdate and OnGUI.
        // Scripts that join during the frame wait for the next one.
        public static void Frame(float deltaTime) {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts) {
                if (!script.started && Live(script)) {
                    script.started = true;
                    script.Call("Start");
                }
            }
            foreach (string method in new[] { "Update", "LateUpdate", "OnGUI" }) {
                foreach (MonoBehaviour script in scripts) {
                    if (script.started && Live(script)) {
                        script.Call(method);
                    }
                }
            }
            Input.EndFrame();
        }

        private static bool Live(MonoBehaviour script) => !script.destroyed && !script.gameObject.destroyed && script.gameObject.activeInHierarchy;
    }
}
