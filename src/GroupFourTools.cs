/*
 * Runs a brushing step. Each time a numbered tool ("1" to "4") enters the toothPaste object, foam
 * alpha rises by 0.05. When it reaches 1, the tooth dirt is hidden and the shower appears. While
 * the shower stays over the toothpaste, foam falls by 0.01 per physics step. Once it drops below
 * zero, sparkles play, the shower stops and fades, and the next button shows. Every press disables
 * the colliders of all other tools.
 */
using UnityEngine;

public class GroupFourTools : MonoBehaviour {
	
	public GameObject[] tools;
	public GameObject particles;
	public GameObject shower;
	public UITexture toothDirt;
	public UITexture foam;
	bool isShowerEnabled;
	bool isNextToolsEnabled;
	public GameObject nextBtn;
	public bool isPress = true;
	
	
	void OnPress(bool pressed)
	{
		this.isPress = pressed;
		if(transform.name!="shower")
		{
		transform.GetComponent<TweenScale>().enabled = false;
		}
		foreach(GameObject tool in tools)
		{
			if(tool.name!=transform.name)
			{
				tool.collider.enabled = false;
			}
		}
		
		if(transform.name=="shower" && pressed)
		{
			// Emission and audio are not stopped on release here; only ShowNextBtn stops them.
			particles.particleEmitter.emit = true;
			particles.audio.Play();
		}
		
		
		if(transform.name!="shower" && !pressed)
		{
			transform.GetComponent<TweenScale>().enabled = true;
			
			// Once the shower is available, a numbered tool is locked when it is released.
			if(isShowerEnabled)
			{
				transform.collider.enabled = false;
				transform.GetComponent<TweenScale>().enabled = false;
			}
		}
		
		if(transform.name=="shower" && !pressed && isNextToolsEnabled)
		{
			transform.collider.enabled = false;
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(transform.name=="1" || transform.name=="2"||transform.name=="3"||transform.name=="4")
		{
		if(col.transform.name=="toothPaste")
		{
			foam.alpha+=0.05f;
			// Starting from zero, about twenty separate entries bring the foam to full alpha.
			if(foam.alpha>=1){
				ShowShower();
			}
		}
		}
		
	}
	
	void OnTriggerStay(Collider col)
	{
		if(transform.name=="shower")
		{
		if(col.transform.name=="toothPaste")
		{
			foam.alpha-=0.01f;
			// isNextToolsEnabled is set by ShowNextBtn, so this fires only once even though
			// OnTriggerStay keeps lowering the alpha.
			if(foam.alpha<0 && !isNextToolsEnabled){
				ShowSparkles.instance.ShowParticles();
				ShowNextBtn();
			}
		}
		}
		
	}
	
	void ShowShower()
	{
		isShowerEnabled = true;
		toothDirt.gameObject.SetActive(false);
		shower.SetActive(true);
	}
	
	
	void ShowNextBtn()
	{
		isNextToolsEnabled = true;
		particles.particleEmitter.emit = false;
		particles.audio.Stop();
		shower.GetComponent<TweenAlpha>().PlayReverse();
		nextBtn.SetActive(true);
	}
	
}
