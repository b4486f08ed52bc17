/*
 * Handles the ball falling into this trigger: it ends the game, clears coins, drops a new ball
 * from the top of the screen, requests new coins, resets the background and now and then shows an
 * interstitial ad.
 */
using UnityEngine;

public class Death : MonoBehaviour {
    public Transform ball;
    private int adCount;
    void HandleAd() {
        // The threshold is redrawn from 5 to 9 on each death, so the ad appears after a varying
        // number of deaths.
        if (++adCount >= Random.Range(5, 10)) {
            Admob.ShowInterstitial();
            adCount = 0;
        }
    }
    public void Respawn() {
        float posx = Random.Range(0.1f, 0.9f);
        Instantiate(ball, Camera.main.ViewportToWorldPoint(new Vector3(posx, 0.95f, 8f)), ball.rotation);
    }
    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "ball") {
            myGUI.gameover();
            Destroy(other.gameObject);
            RemoveAllCoins();
            Respawn();
            CoinsSpawner.spawn = true;
            ChangeBGColor.resetColorToInit = true;
            // Show Ads
            HandleAd();
        }
    }
    public void RemoveBall() {
        Destroy(GameObject.Find("Ball(Clone)"));
    }
    public void RemoveAllCoins() {
        GameObject[] coins = GameObject.FindGameObjectsWithTag("coin");
        foreach (GameObject gObj in coins) {
            Destroy(gObj);
        }
    }
    void Start () {
        adCount = 0;
    }
}
