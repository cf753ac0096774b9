/*
 * Lets a button share a screenshot to Facebook. Start begins SDK initialisation, and
 * OnInitComplete records when it has finished. A click logs in with email and publish permissions
 * if nobody is logged in. Otherwise, once init is complete, the click runs the capture coroutine.
 * After a successful login, the callback starts that same coroutine, which grabs the frame as a
 * PNG and posts it to the user's photos.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook;

public class BtnFb : MonoBehaviour {

	bool initComplete = false;
	
	// Use this for initialization
	void Start () {
		initComplete = false;
		FB.Init(OnInitComplete);
	}
	
	void OnInitComplete() {
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		initComplete = true;
	}
	
	// Facebook Screenshot
	IEnumerator TakeScreenshotAndShare() {
	
		// ReadPixels needs the frame fully rendered, so the capture waits until the end of the
		// frame.
		yield return new WaitForEndOfFrame();
		
		int width  = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();

		byte[] screenshot = tex.EncodeToPNG();
		// The PNG bytes are already encoded, so the texture can be freed before the upload.
		Destroy(tex);

		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData( "image", screenshot, "MyCreation.png" );
		
		FB.API("me/photos", Facebook.HttpMethod.POST, CallbackPicture, wwwForm);
	}
	
	// Manual Login
	void LoginCallback(FBResult result) {
	
		if (result.Error != null) {
			Debug.Log("Error Response:\n" + result.Error);
		}
		
		else if (!FB.IsLoggedIn) {
			Debug.Log("Login cancelled by Player");
		}
		
		else {
			// Upload Image
			StartCoroutine(TakeScreenshotAndShare());
		}
	}

	// Using Photo API
	void CallbackPicture(FBResult res) {
		if (res != null && res.Error == null) {
			Debug.Log("Picture Posted");
		}
	}

	void OnClick() {

		// Login with publish actions
		if (!FB.IsLoggedIn) {
			// Manual Login - Publish Actions
			FB.Login ("email,publish_actions", LoginCallback);
		}
		
		else if (initComplete)
			StartCoroutine(TakeScreenshotAndShare());
	}
}
