/*
 * Mutes or unmutes all audio by switching the global listener volume between 0 and 1, and shows
 * the matching on or off icon.
 */
using UnityEngine;

public class BtnMusic : MonoBehaviour {
	
	public GameObject musicOn;
	public GameObject musicOff;
	
	public void Start()
	{
		if(AudioListener.volume == 0)
		{
			musicOff.SetActive(true);
		}
		else
		{
			musicOff.SetActive(false);
			musicOn.SetActive(true);
		}
	}
	
	void OnClick() {
		if(AudioListener.volume == 0)
		{
			AudioListener.volume = 1;
			musicOff.SetActive(false);
			musicOn.SetActive(true);
		}
		else
		{
			AudioListener.volume = 0;
			musicOff.SetActive(true);
		}
	}
}
