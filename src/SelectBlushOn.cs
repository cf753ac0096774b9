/*
 * When clicked, the button's name is parsed as a blush number. Numbers up to 3 always apply;
 * higher ones apply only when GameIDs.Instance.Blush is set. Otherwise the click asks the store
 * for the blush package.
 */
using UnityEngine;

public class SelectBlushOn : MonoBehaviour {
	
	public UITexture blushTexture;
	int blushNumber;
	void OnClick () {
		blushNumber = int.Parse(transform.name);
		
		if(blushNumber<=3)
		{
			blushTexture.gameObject.SetActive(true);
			// Applying activates the blush texture, loads "Play/blushOn/<name>" into it and plays
			// sparkles.
			blushTexture.mainTexture = Resources.Load("Play/blushOn/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles();
		}
		else if(blushNumber>3 && GameIDs.Instance.Blush)
		{
			blushTexture.gameObject.SetActive(true);
			blushTexture.mainTexture = Resources.Load("Play/blushOn/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles();
		}
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.blushes");
		}
	}
}
