/*
 * Saves a screenshot through ScreenshotManager. A click starts its save coroutine, except in the
 * macOS editor, and the screenshot-finished event shows a native alert. Handlers are subscribed in
 * Start and removed in OnDestroy, so the static events do not keep calling a destroyed button.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class BtnTakePhoto : MonoBehaviour
{
		[DllImport ("__Internal")] private static extern void savePictureToGallery (string path);
		private string filePath;
		private string fileName;

		void Start ()
		{
				ScreenshotManager.ScreenshotFinishedSaving += ScreenshotSaved;
				ScreenshotManager.ImageFinishedSaving += ImageSaved;
		}

		void OnDestroy ()
		{
				ScreenshotManager.ScreenshotFinishedSaving -= ScreenshotSaved;
				ScreenshotManager.ImageFinishedSaving -= ImageSaved;
		}
		// Capture an on-screen image
		void OnClick ()
		{
				if (Application.platform != RuntimePlatform.OSXEditor) {
						StartCoroutine (ScreenshotManager.Save ("MyScreenshot", "MyApp", true));
				} else {
						Debug.Log ("Can not capture Screenshot from editor");
				}
		}

		void ScreenshotSaved ()
		{
				Debug.Log ("screenshot finished saving");
				EtceteraAndroid.showAlert ("Giraffe Dressup Mania", "Photo Captured", "Ok");
		}

		void ImageSaved ()
		{
		}
}
