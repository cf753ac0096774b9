/*
 * On click, turns off each panel in disablePanels and then turns on each panel in enablePanel, so
 * a panel listed in both ends up active.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	
	public GameObject[] disablePanels;
	public GameObject[] enablePanel;
	
	void OnClick()
	{
		foreach(GameObject panel in disablePanels)
		{
			panel.SetActive(false);
		}
		foreach(GameObject panel in enablePanel)
		{
			panel.SetActive(true);
		}
	}
}
