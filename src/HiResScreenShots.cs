using UnityEngine;
using System;

public class HiResScreenShots : MonoBehaviour
{
	public int resWidth = 2550; 
	public int resHeight = 3300;
	public static string ScreenShotName(int width, int height) {
		// Names the file by time to the second; two shots in the same second share a name.
		// A bare name: Unity writes it to the project folder on desktop, to the persistent data path on mobile.
		return DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png";
	}
	
	private void LateUpdate() {
		if (Input.GetKeyUp ("space")) {
			string fileName = ScreenShotName(resWidth, resHeight);
			// A supersize of 2 captures at twice the screen resolution.
			Application.CaptureScreenshot(fileName, 2);
		}
	}
}
