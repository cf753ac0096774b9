/*
 * When clicked, the button's name is parsed as an earring number. Numbers up to 3, or higher ones
 * once GameIDs.Instance.Earrings is set, show the earring texture with "Play/earrings/<name>" and
 * play sparkles. Any other number requests the earrings store package.
 */
using UnityEngine;

public class SelectEarrings : MonoBehaviour {
	
	public UITexture earRingTexture;
	int earringNumber;
	void OnClick () {
		// A name that is not an integer makes int.Parse throw.
		earringNumber = int.Parse(transform.name);
		if(earringNumber<=3)
		{
		earRingTexture.gameObject.SetActive(true);
		earRingTexture.mainTexture = Resources.Load("Play/earrings/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else if(earringNumber>3 && GameIDs.Instance.Earrings)
		{
			
			earRingTexture.gameObject.SetActive(true);
			earRingTexture.mainTexture = Resources.Load("Play/earrings/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
			
		}
		else 
		{			
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.earrings");
		}
	
	}
}
