// A plain stand-in for Unity's GameObject: a named, tagged object of the scene with its components.
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        // An object under an inactive parent counts as inactive.
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // A new GameObject joins the scene.
        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneRunner.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        // The object's own components and those of its active children.
        public T[] GetComponentsInChildren<T>() => !activeSelf ? Array.Empty<T>() :
            components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

        // Calls the method of that name on each script of the object.
        public void SendMessage(string methodName, object value) {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
                script.Call(methodName, value);
            }
        }

        public static GameObject Find(string name) => SceneRunner.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => SceneRunner.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }
}
