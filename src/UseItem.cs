/*
 * Lets a store button select a racket skin by copying its image's texture onto the shared racket
 * material and saving the item number in PlayerPrefs. It re-enables every UseItem button under
 * items, then disables itself to mark the current choice. On Start each button reads its number
 * from its own name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UseItem : MonoBehaviour {
    public Transform items;
    public Material RacketMat;
    public Image matImg;
    public Transform thisItem;
    private int itemNumber;
    

    private void switchAllButtonsToNonCurrent() {
        UseItem[] useItems = items.GetComponentsInChildren<UseItem>();
        foreach (UseItem child in useItems) {
            child.isCurrent(false);
        }
    }

    private void storeCurrentNumber() {
        PlayerPrefs.SetInt("currentracket", itemNumber);
    }

    public void changeMat() {
        RacketMat.mainTexture = matImg.mainTexture;
        this.switchAllButtonsToNonCurrent();
        this.isCurrent(true);
        this.storeCurrentNumber();
    }
	
	/// <summary>
	/// A disabled button marks the current racket; true disables, false enables.
	/// </summary>
	public void isCurrent(bool b){
		this.GetComponent<Button>().interactable = !b;
	}

	// Use this for initialization
	void Start () {
        string[] splitName = thisItem.name.Split('_');
        // A name like "Item_3" gives 3; with no underscore, index 1 is out of range and this
        // throws.
        itemNumber = int.Parse(splitName[1]);
        // GetInt returns 0 when the key was never saved, so item 0 counts as current until another
        // racket is chosen.
        if (itemNumber == PlayerPrefs.GetInt("currentracket")) {
            isCurrent(true);
        }
	}
	
}
