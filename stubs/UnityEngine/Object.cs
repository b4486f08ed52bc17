// A plain stand-in for Unity's Object, Component and MonoBehaviour, not the engine: the scene lives
// in SceneRunner, and scripts are called by name as Unity calls them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public class Object {
        internal bool destroyed;

        public virtual string name { get; set; }

        // Removes a GameObject with its children, or one component, at once; null does nothing.
        public static void Destroy(Object obj) {
            // Unity only destroys at the end of the current update; here the object leaves
            // SceneRunner.objects at once, so a Find later in the same frame already misses it.
            if (obj is GameObject go) {
                foreach (Transform child in go.transform.children.ToArray()) {
                    Destroy(child.gameObject);
                }
                go.transform.parent = null;
                SceneRunner.objects.Remove(go);
            } else if (obj is Component component) {
                component.gameObject.components.Remove(component);
            }
            if (obj != null) {
                obj.destroyed = true;
            }
        }

        // Copies the original's GameObject with its children and components into the scene; references
        // inside the copied object point at the copy.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
            GameObject root = original is Component c ? c.gameObject : original as GameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(root, null, position - root.transform.position, copies);
            copy.name = root.name + "(Clone)";
            copy.transform.rotation = rotation;
            foreach (KeyValuePair<Object, Object> pair in copies) {
                if (!(pair.Key is Component) || pair.Key is Transform) {
                    continue;
                }
                for (Type type = pair.Key.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType) {
                    // Every instance field, private ones too, is copied, where Unity copies only
                    // serialized fields and leaves the others at their initial values.
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        object value = field.GetValue(pair.Key);
                        field.SetValue(pair.Value, value is Object o && copies.ContainsKey(o) ? copies[o] : value);
                    }
                }
            }
            // No Awake or OnEnable runs here, unlike Unity, which calls Awake on the copy's active
            // scripts before returning; Start waits for the next SceneRunner.Frame.
            return (T)copies[original];
        }

        static GameObject Copy(GameObject original, Transform parent, Vector3 shift, Dictionary<Object, Object> copies) {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.position = original.transform.position + shift;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components) {
                if (!(component is Transform)) {
                    var added = (Component)Activator.CreateInstance(component.GetType(), true);
                    added.gameObject = copy;
                    copy.components.Add(added);
                    copies[component] = added;
                }
            }
            foreach (Transform child in original.transform.children) {
                Copy(child.gameObject, copy.transform, shift, copies);
            }
            return copy;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class MonoBehaviour : Component {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        // Calls the script's method of that name, if it has one; an exception is logged, as Unity does.
        internal void Call(string method, object value = null) {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try {
                m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            } catch (TargetInvocationException e) {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
