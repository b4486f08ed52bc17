// A plain stand-in for Unity's physics types: no simulation; the host finds the contacts and hands them
// to the scripts with GameObject.SendMessage.
namespace UnityEngine {
    public class Rigidbody : Component {
        public bool isKinematic;
    }

    public class Collider : Component {
    }

    public class SphereCollider : Collider {
    }

    public class Collision {
        // The other body of the contact.
        public Transform transform { get; }

        public Collision(Transform transform) {
            this.transform = transform;
        }
    }
}
