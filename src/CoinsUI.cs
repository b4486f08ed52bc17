/*
 * Shows the stored coin balance in this object's Text; other scripts call setCoinsText to refresh
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsUI : MonoBehaviour {
    private static Text coinsText;
	
    public static void setCoinsText() {
        coinsText.text = Coins.getCoins() + "";
    }
    void Start()
    {
        coinsText = GetComponent<Text>();
        setCoinsText();

    }
}
