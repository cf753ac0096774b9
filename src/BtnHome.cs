/*
 * A click loads the scene at build index 0.
 */
using UnityEngine;

public class BtnHome : MonoBehaviour {

	void OnClick() {
		Application.LoadLevel(0);
	}
}
