/*
 * A click hides one object and this button, stops every add-on from being dragged, then shows
 * another object.
 */
using UnityEngine;

public class BtnFinal : MonoBehaviour {
	public GameObject deactivate;
	public GameObject activate;
	public GameObject[] addOns;

	void OnClick() {
		deactivate.SetActive(false);
		this.gameObject.SetActive(false);
		
		foreach (GameObject go in addOns){
			go.GetComponent<UIDragObject>().enabled = false;
		}
		
		activate.SetActive(true);
	}
}
