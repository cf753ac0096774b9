/*
 * When clicked, the button's name is parsed as an eye-colour number. Numbers up to 3, or higher
 * ones when GameIDs.Instance.Eyelenses is set, load "Play/eyeColor/<name>" into the lens texture
 * with sparkles. Any other number requests the lenses package.
 */
using UnityEngine;

public class SelectEyeColor : MonoBehaviour {
	
	
	public UITexture eyeLensTexture;
	
	int eyelenseNumber;
	void OnClick () {
		eyelenseNumber = int.Parse(transform.name);
		
		// Zero and negative names also count as free.
		if(eyelenseNumber<=3)
		{
		eyeLensTexture.mainTexture = Resources.Load("Play/eyeColor/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else if(eyelenseNumber>3 && GameIDs.Instance.Eyelenses)
		{
			eyeLensTexture.mainTexture = Resources.Load("Play/eyeColor/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyelenses");
		}
	}
}
