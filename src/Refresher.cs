/*
 * Copies the current coin count into the main menu and store labels each time refresh is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Refresher : MonoBehaviour {

    public Transform coinsMainMenu;
    public Transform coinsStore;
    /// <summary>
    /// Both Transforms must carry a Text component; the store label reuses the menu string.
    /// </summary>
    public void refresh() {
        Text menuText = coinsMainMenu.GetComponent<Text>();
        Text storeText = coinsStore.GetComponent<Text>();
        menuText.text = Coins.getCoins() + string.Empty;
        storeText.text = menuText.text;
    }

}
