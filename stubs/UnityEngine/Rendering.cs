// A plain stand-in for Unity's renderer: GUI, GUIStyle, Material, Texture and Application draw
// nothing; a label and a screenshot write a line instead.
using System;

namespace UnityEngine {
    public static class GUI {
        internal static string lastLabel;

        // Writes the label's text when it differs from the last one drawn.
        public static void Label(Rect position, string text, GUIStyle style) {
            if (text != lastLabel) {
                Console.WriteLine(text);
                lastLabel = text;
            }
        }
    }

    public class GUIStyle {
        public int fontSize;
    }

    public class Texture : Object {
    }

    public class Material : Object {
        public Color color = new Color(1, 1, 1, 1);
        public Texture mainTexture;
    }

    public static class Application {
        // Names the file it would write; no image is written.
        public static void CaptureScreenshot(string filename, int superSize) {
            Console.WriteLine("screenshot " + filename + " at " + superSize + "x the screen's size");
        }
    }
}
