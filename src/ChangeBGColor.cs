/*
 * Tints a material toward random palette colours, driven by two static flags other scripts set:
 * resetColorToInit snaps back to initColor, and changeBGColor starts a fade lasting about one
 * second.
 */
using UnityEngine;

public class ChangeBGColor : MonoBehaviour {
    public Color32[] colors;
    public Color32 initColor;
    public static bool changeBGColor;
    public static bool resetColorToInit;

    public Material mat;

    private float t;
    private Color32 colorA;
    private Color32 colorB;


    void resetColor() {
        setColor(initColor);
    }
    Color32 getColor() {
        return colors[Random.Range(0, colors.Length)];
    }
    void setColor(Color32 clr) {
        mat.color = clr;
    }
	
	void Start () {
        resetColorToInit = true;
        t = 0;
        changeBGColor = false;
	}
	
	void Update () {
        if (resetColorToInit) {
            resetColor();
            resetColorToInit = false;
        }

        if (changeBGColor) {
            if (t == 0) {
                colorA = getColor();
                // Re-picks until the target differs from the current colour in at least one
                // channel, compared to three decimal places, so each fade visibly changes the
                // colour.
                while ((int)(((Color)colorA).r * 1000) == (int)(mat.color.r * 1000) && (int)(((Color)colorA).g * 1000) == (int)(mat.color.g * 1000) && (int)(((Color)colorA).b * 1000) == (int)(mat.color.b * 1000)) {
                    colorA = getColor();
                }
            }
            setColor(Color32.Lerp(mat.color, colorA, t));
            t += Time.deltaTime;
            if (t >= 1f) {
                t = 0;
                changeBGColor = false;
            }
        }
	}
}
