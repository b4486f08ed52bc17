// A plain stand-in for Unity's UI components: they hold what the game sets and draw nothing.
namespace UnityEngine.UI {
    public class Text : Component {
        public string text;
    }

    public class Image : Component {
        public Texture mainTexture;
    }

    public class Button : Component {
        public bool interactable = true;
    }
}
