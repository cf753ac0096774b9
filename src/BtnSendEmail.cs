/*
 * Emails a screenshot on Android. A click writes the screen capture to a timestamped PNG at the
 * path the code expects under persistent data. Three seconds later, the code checks that the file
 * exists and passes its path to a native Java plugin. The name is built once in Start, so every
 * click in a session reuses the same file name.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.IO;

public class BtnSendEmail : MonoBehaviour {
	[DllImport ("__Internal")] private static extern void emailImage (string path);
	private string filePath;
	private string fileName;

	void Start ()
	{
		filePath = null;
		fileName = "PDR" + System.DateTime.Now.Day + System.DateTime.Now.Month + System.DateTime.Now.Year + System.DateTime.Now.Hour + System.DateTime.Now.Minute + System.DateTime.Now.Second + ".png";
	}

	// Capture an on-screen image
	void OnClick ()
	{
		if (Application.platform != RuntimePlatform.OSXEditor) {
			Application.CaptureScreenshot (fileName);
			filePath = Application.persistentDataPath + "/" + fileName;
			Debug.Log ("Saving");
			// The capture is written asynchronously, so the existence check is delayed, and the
			// method is named by string; renaming savingImage stops it being called, with no
			// compile error.
			Invoke ("savingImage", 3);
			Debug.Log ("Back to Screen");
		} else {
			Debug.Log ("Can not capture Screenshot from editor");
		}
	}

	// Method invoked after 3 seconds to prevent conflict
	void savingImage ()
	{
		// Make sure that image was saved then invoke external function (That will invoke mail composer window)
		if (File.Exists (filePath)) {
			Debug.Log ("Saved");
			
			// The current Android activity is fetched from the Unity player class and passed to
			// the plugin along with the file path and a fixed string.
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass pluginClass = new AndroidJavaClass("com.invocube.externalfunctions.MainActivity");
            pluginClass.CallStatic("emailImage", activity, filePath,"Giraffe Spa and Salon");

		} else {
			Debug.Log ("File Not Saved");
		}
	}
}
