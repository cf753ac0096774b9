/*
 * On click, fades this button out, starts the nav bar's position tween and the menu bar's alpha
 * tween, and activates the final bar.
 */
using UnityEngine;

public class ShowFinalButtons : MonoBehaviour {
	
	public GameObject navBar;
	public GameObject finalBar;
	public GameObject menuBar;
	
	void OnClick()
	{
		transform.GetComponent<TweenAlpha>().PlayForward();
		navBar.GetComponent<TweenPosition>().enabled = true;
		menuBar.GetComponent<TweenAlpha>().enabled = true;
		finalBar.SetActive(true);
	}
}
