/*
 * Shows the attached object on request and hides it again once two seconds of frame time have
 * accumulated.
 */
using UnityEngine;
using UnityEngine.UI;

public class HidePopup : MonoBehaviour {

	private bool hide= false;
	private float time = 0.0f;
	public void HideAfterTwoSeconds(){
		print ("in hiding");
		this.gameObject.SetActive (true);
		hide = true;
		// Resetting the timer means a repeat call restarts the full two-second window.
		this.time = 0.0f;
	}


	// Update is called once per frame
	void Update () {
		if (this.hide) {
			time = time + Time.deltaTime;
			if (time >= 2) {
				this.gameObject.SetActive (false);
				hide = false;
			}
		}
	}


	// Use this for initialization
	void Start () {
		this.gameObject.SetActive (false);
	}
}
