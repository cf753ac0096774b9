/*
 * Runs a drying step with a dryer and a towel. While the dryer stays over "face", "face1" or
 * "face2", waterDrops alpha falls by 0.01 per physics step and smoke is emitted. At zero the towel
 * flag is set, and the next dryer release locks tools[0] and unlocks tools[1]. Each towel entry
 * into "faceDrops" lowers faceDrop alpha by 0.05. At zero the next button shows, and the towel is
 * locked on its next release.
 */
using UnityEngine;

public class GroupTwoTools : MonoBehaviour {
	
	public GameObject[] tools;
	public UITexture waterDrops;
	public UITexture faceDrop;
	public GameObject smoke;
	bool isTowelEnable;
	bool isNextToolsEnabled;
	public GameObject nextBtn;
	public bool isPress = true;
	
	
	
	void OnPress(bool pressed)
	{
		this.isPress = pressed;
		if(transform.name=="dryer" && pressed)
		{
			transform.GetComponent<TweenScale>().enabled = false;
			smoke.particleEmitter.emit = true;
			smoke.audio.Play();
		}
		
		if(transform.name =="towel" && pressed)
		{
			transform.GetComponent<TweenScale>().enabled = false;
			// The towel shows Towel2 while held and Towel1 when released.
			transform.GetComponent<UITexture>().mainTexture = Resources.Load("Towel2") as Texture;
			transform.GetComponent<UITexture>().MakePixelPerfect();
		}
		
		if(transform.name=="dryer" && !pressed)
		{
			smoke.particleEmitter.emit = false;
			smoke.audio.Stop();
			
			transform.GetComponent<TweenScale>().enabled = true;
			// The handover between tools happens only when the dryer is released, not at the
			// moment the drops vanish.
			if(isTowelEnable)
			{
				tools[0].collider.enabled = false;
				tools[0].GetComponent<TweenScale>().enabled = false;
				tools[1].collider.enabled = true;
				tools[1].GetComponent<TweenScale>().enabled = true;
			}
		}
		
		if(transform.name=="towel" && !pressed)
		{
			transform.GetComponent<TweenScale>().enabled = true;
			transform.GetComponent<UITexture>().mainTexture = Resources.Load("Towel1") as Texture;
			transform.GetComponent<UITexture>().MakePixelPerfect();
			
			if(isNextToolsEnabled)
			{
				tools[1].collider.enabled = false;
				tools[1].GetComponent<TweenScale>().enabled = false;
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(transform.name=="towel" && col.transform.name =="faceDrops")
		{
			faceDrop.alpha-=0.05f;
			
			// Starting from full alpha, about twenty towel entries clear the drops.
			if(faceDrop.alpha<=0)
			{
				ShowNextTools();
			}
		}
	}
	
	void OnTriggerStay(Collider col)
	{
		if(transform.name=="dryer")
		{
		if(col.transform.name=="face" || col.transform.name == "face1" || col.transform.name == "face2")
		{
			waterDrops.alpha-=0.01f;
			
			// Once alpha is at or below zero, every further step calls EnableTowel again, which
			// only sets the same flag.
			if(waterDrops.alpha<=0)
			{
				EnableTowel();
			}
		}
		}
		
	}
	
	void EnableTowel()
	{
		isTowelEnable = true;
	}
	
	void ShowNextTools()
	{
		isNextToolsEnabled = true;
		nextBtn.SetActive(true);
	}
	
	
}
