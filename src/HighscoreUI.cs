/*
 * Shows the saved high score in the attached Text, filling it on Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighscoreUI : MonoBehaviour {
    private static Text highscoreText;

    /// <summary>
    /// Start must run first, since this writes through the static Text reference it assigns.
    /// </summary>
    public static void setHighscoreText() {
        highscoreText.text = myGUI.getHighScore() + string.Empty;
    }

    // Use this for initialization
    void Start () {
        highscoreText = GetComponent<Text>();
        setHighscoreText();
    }
}
