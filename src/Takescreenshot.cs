/*
 * Each F9 press saves a screenshot under the first screenshotN.png name not already on disk,
 * counting up from the last number used.
 */
using UnityEngine;
using System.IO;

public class Takescreenshot : MonoBehaviour {
	private int screenshotCount = 0;
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("f9")) {
			string filename;
			
			do {
				screenshotCount++;
				filename = "screenshot" + screenshotCount + ".png";
			} while (File.Exists(filename));
			
			Application.CaptureScreenshot(filename, 1);
		}
	}

}
