/*
 * Spawns a batch of pickups when the static spawn flag is set and no coin or donut clone remains,
 * with fewer items per batch as the score rises.
 */
using UnityEngine;

public class CoinsSpawner : MonoBehaviour {
    public Transform coin1;
    public Transform coin2;
    public static bool spawn;

    public void spawnCoins() {
        spawn = true;
    }

	void Start () {
	
	}

    void Update(){
        int num = 1;
        if (spawn && GameObject.Find("Coin(Clone)") == null && GameObject.Find("Donat(Clone)") == null){
            if (myGUI.getScore() < 100) {
                // Integer Random.Range excludes its upper bound: 1 to 4 items below 100 points, 1
                // to 2 below 200, then one.
                num = Random.Range(1, 5);
            } else if (myGUI.getScore() < 200) {
                num = Random.Range(1, 3);
            } else {
                num = 1;
            }
            for (int i = 0; i < num; i++) {
                float posx = Random.Range(0.1f, 0.9f);
                float posy = Random.Range(0.42f, 0.9f);
                Vector3 pos = Camera.main.ViewportToWorldPoint(new Vector3(posx, posy, 8f));
                Transform item;
                // Above 100 points each item has an even chance of being coin2.
                if (myGUI.getScore() > 100 && Random.Range(0, 2) == 1) {
                    item = coin2;
                } else {
                    item = coin1;
                }
                Instantiate(item, pos, Quaternion.identity);
                spawn = false;
            }
        }
    }
}
