/*
 * When clicked, the button's name is parsed as an eyebrow number. Numbers up to 3, or higher ones
 * once GameIDs.Instance.Eyebrows is set, load "Play/eyeBrows/<name>" and play sparkles. Any other
 * number requests the eyebrows package.
 */
using UnityEngine;

public class SelectEyeBrows : MonoBehaviour {
	
	public UITexture eyeBrowTexture;
	int eyebrowNumber;
	
	
	
	void OnClick () {
		
		eyebrowNumber = int.Parse(transform.name);
		if(eyebrowNumber<=3)
		{
		// The texture object is not activated here, unlike the earring and blush pickers.
		eyeBrowTexture.mainTexture = Resources.Load("Play/eyeBrows/"+transform.name) as Texture;
		ShowSparkles.instance.ShowParticles ();
		}
		else if(eyebrowNumber>3 && GameIDs.Instance.Eyebrows)
		{
			eyeBrowTexture.mainTexture = Resources.Load("Play/eyeBrows/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyebrows");
		}
	
	}
}
