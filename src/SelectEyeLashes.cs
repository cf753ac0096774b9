/*
 * When clicked, the button's name is parsed as a lash number. Numbers up to 3, or higher ones when
 * GameIDs.Instance.Eyelashes is set, load "Play/eyeLashes/<name>" and play sparkles. Any other
 * number opens a store request for the lashes package.
 */
using UnityEngine;

public class SelectEyeLashes : MonoBehaviour {
	
public UITexture eyeLashTexture;
	
	int eyelashNumber;
	void OnClick () {
		// Stored in a field, but only used inside this click.
		eyelashNumber = int.Parse(transform.name);
		
		if(eyelashNumber<=3)
		{
		eyeLashTexture.mainTexture = Resources.Load("Play/eyeLashes/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else if(eyelashNumber>3 && GameIDs.Instance.Eyelashes)
		{
			eyeLashTexture.mainTexture = Resources.Load("Play/eyeLashes/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyelashes");
		}
	}
}
