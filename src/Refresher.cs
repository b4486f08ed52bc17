using UnityEngine;
using UnityEngine.UI;

public class Refresher : MonoBehaviour {

    public Transform coinsMainMenu;
    public Transform coinsStore;
    /// <summary>
    /// Both transforms need a Text component; the store label copies the menu one.
    /// </summary>
    public void refresh() {
        Text text1 = coinsMainMenu.GetComponent<Text>();
        Text text2 = coinsStore.GetComponent<Text>();
        text1.text = Coins.getCoins() + string.Empty;
        text2.text = text1.text;
    }

}
