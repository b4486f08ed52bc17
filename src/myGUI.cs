/*
 * Keeps the running score in a static field shared by all instances. Each increment is also added
 * to coins and sets a background color flag when the score crosses a multiple of 100. At game over
 * a higher score is stored in PlayerPrefs as the high score. An instance draws the score label
 * only while not hidden, and Start hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class myGUI : MonoBehaviour
{
    private static int score = 0;
    private Rect scoreRect;
    private Rect highscoreRect;
    public GUIStyle scoreStyle;
    private bool hide;

    public void setHide(bool b) {
        hide = b;
    }

    public static void incScore(int number) {
        // change BG color every 100 points
        if (Mathf.Floor((score + number) / 100) != Mathf.Floor(score / 100)) {
            ChangeBGColor.changeBGColor = true;
        }
        score += number;
        Coins.addCoins(number);
    }

    public static void resetScore() {
        score = 0;
    }

    public static int getScore() {
        return score;
    }

    public static void setHighScore(int sc) {
        PlayerPrefs.SetInt("highscore", sc);
    }

    public static int getHighScore() {
        return PlayerPrefs.GetInt("highscore");
    }

    /// <summary>
    /// Saves the score only if it beats the stored high score, then resets the score to zero either
    /// way.
    /// </summary>
    public static void gameover() {
        if (score > getHighScore()) {
            setHighScore(score);
        }
        resetScore();
    }

    // Use this for initialization
    void Start()
    {
        // set size
        scoreStyle.fontSize = (int)Mathf.Floor(Screen.width * 0.045f);

        // set positions
        scoreRect = new Rect(Screen.width * 0.02f, Screen.width * 0.02f, Screen.width * 0.05f, Screen.height * 0.01f);
        highscoreRect = new Rect(Screen.width * 0.72f, Screen.width * 0.04f, Screen.width * 0.05f, Screen.height * 0.01f);
        
        // init
        resetScore();

        // hide the GUI at the start
        hide = true;
    }

    void OnGUI()
    {
        if (!hide) {
            GUI.Label(highscoreRect, "Score: " + getScore(), scoreStyle);
        }
    }
}
