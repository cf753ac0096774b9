/*
 * A click opens the app's store page through the market URL scheme.
 */
using UnityEngine;

public class BtnFeedBack : MonoBehaviour {
	public string URL;

	void OnClick() {
	Application.OpenURL("market://details?id=com.example.giraffe.dressup.mania");
	}
}
