/*
 * Runs a face-mask step. Each time a numbered tool ("1" to "4") enters the mask object, mask alpha
 * rises by 0.05 and the tool's sound plays; leaving the mask stops the sound. When alpha reaches
 * 1, particles appear and the mask's collider is switched off. Four seconds later ShowNextBtn
 * hides the particles and the pimple, plays the mask's fade and shows the next button.
 */
using UnityEngine;

public class GroupThreeTools : MonoBehaviour {
	public GameObject[] tools;
	public GameObject particles;
	public UITexture pimple;
	public UITexture mask;
	bool isTowelEnable;
	bool isNextToolsEnabled;
	public GameObject nextBtn;
	public bool isPress = true;
	
	void OnPress(bool pressed)
	{
		this.isPress = pressed;
		transform.GetComponent<TweenScale>().enabled = false;
		// For tool "2", pressing loads "Mask/mask2" on the tool and "Cream/2" on the mask;
		// releasing restores "Mask/2" on the tool.
		transform.GetComponent<UITexture>().mainTexture = Resources.Load("Mask/mask"+ this.transform.name) as Texture;
		this.mask.GetComponent<UITexture>().mainTexture = Resources.Load("Cream/"+ this.transform.name) as Texture;
		foreach(GameObject tool in tools)
		{
			if(tool.name!=transform.name)
			{
				tool.collider.enabled = false;
			}
		}
		
		if(!pressed)
		{
			transform.GetComponent<TweenScale>().enabled = true;
			transform.GetComponent<UITexture> ().mainTexture = Resources.Load("Mask/"+transform.name) as Texture;
			transform.GetComponent<UITexture>().MakePixelPerfect();
			
			// After the mask is complete, a released tool loses its collider and its scale tween.
			if(isNextToolsEnabled)
			{
				transform.collider.enabled = false;
				transform.GetComponent<TweenScale>().enabled = false;
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(transform.name=="1" || transform.name=="2"||transform.name=="3"||transform.name=="4")
		{
		if(col.transform.name=="mask")
		{
			mask.alpha+=0.05f;
			transform.audio.Play();
			if(mask.alpha>=1){
				
				ShowParticles();
				// With the collider off, later entries can no longer change the alpha or start the
				// sound.
				mask.collider.enabled = false;
				transform.audio.Stop();
			}
		}
		}
		
	}
	
	void OnTriggerExit(Collider col)
	{
		
		if(transform.name=="1" || transform.name=="2"||transform.name=="3"||transform.name=="4")
		{
		if(col.transform.name=="mask")
		{
			transform.audio.Stop();
		}
		}
	}
	
	 
	void ShowParticles()
	{
		// Set before the four-second delay, so tools released during the wait are already locked.
		isNextToolsEnabled = true;
		particles.SetActive(true);
		Invoke("ShowNextBtn",4f);
	}
	
	void ShowNextBtn()
	{
		particles.SetActive(false);
		pimple.gameObject.SetActive(false);
		mask.GetComponent<TweenAlpha>().PlayForward();
		nextBtn.SetActive(true);
	}
}
