/*
 * Static helpers keep the player's coin balance in PlayerPrefs under one key; each change reads
 * the stored value afresh and writes the result back, and an unset key reads as zero.
 */
using UnityEngine;

public class Coins : MonoBehaviour {

	void Start () {
	
	}

    public static int getCoins() {
        return PlayerPrefs.GetInt("coins");
    }

    public static void setCoins(int coins) {
        PlayerPrefs.SetInt("coins", coins);
    }

    public static void addCoins(int newCoins) {
        int coins = getCoins();
        coins += newCoins;
        PlayerPrefs.SetInt("coins", coins);
    }

    public static void subCoins(int removeCoins) {
        int coins = getCoins();
        coins -= removeCoins;
        setCoins(coins);
    }
    	
}
