/*
 * Drives one shop item's buy button: Start reads the price from a text label and the item number
 * from the item object's name, and buy spends stored coins, marks the item bought in PlayerPrefs
 * and swaps this button for the use button.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyItem : MonoBehaviour {
    public Transform itemObj;
    public Transform priceObj;
    public Transform useBtnObj;
    public Transform popupObj;
    public Transform refresherObj;

    private int itemNumber;
    private int itemPrice;
    private string state;


    public void setState(string s) {
        PlayerPrefs.SetString("item" + itemNumber, s);
    }

    public string getState() {
        return PlayerPrefs.GetString("item" + itemNumber);
    }

    void switchToUseBtn() {
        useBtnObj.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }

    public void buy() {
        if (Coins.getCoins() >= itemPrice) {
            Coins.subCoins(itemPrice);

            Refresher refresher = refresherObj.GetComponent<Refresher>();
            refresher.refresh();

            setState("bought");
            switchToUseBtn();
        }
        else {
            HidePopup hidePopup = popupObj.GetComponent<HidePopup>();
            hidePopup.HideAfterTwoSeconds();
        }
    }

	void Start () {
        // An item object named x_3 yields item number 3; the name's second underscore part must be
        // numeric or int.Parse throws.
        itemPrice = int.Parse(priceObj.GetComponent<Text>().text);
        string[] names = itemObj.name.Split('_');
        itemNumber = int.Parse(names[1]);
        // An empty string means no state was ever saved for this item, so it is recorded as none.
        if (getState() == "") {
            setState("none");    
        }
        else if (getState() == "bought") {
            switchToUseBtn();
        }

        if (itemNumber == PlayerPrefs.GetInt("currentracket")) {
            gameObject.SetActive(false);
        }
	}
}
