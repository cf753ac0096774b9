/*
 * When clicked, the button's name is parsed as a shade number. Numbers up to 3 always apply, and
 * higher ones apply once GameIDs.Instance.Eyeshades is set. Applying activates the shade texture,
 * loads "Play/eyeShades/<name>" and plays sparkles. Any other number requests the eyeshades
 * package.
 */
using UnityEngine;

public class SelectEyeShades : MonoBehaviour {
	
	public UITexture eyeShadeTexture;
	int eyeshadeNumber;
	void OnClick () {
		eyeshadeNumber = int.Parse(transform.name);
		
		if(eyeshadeNumber<=3)
		{
		eyeShadeTexture.gameObject.SetActive(true);
		eyeShadeTexture.mainTexture = Resources.Load("Play/eyeShades/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else if(eyeshadeNumber>3 && GameIDs.Instance.Eyeshades)
		{
			eyeShadeTexture.gameObject.SetActive(true);
			eyeShadeTexture.mainTexture = Resources.Load("Play/eyeShades/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyeshades");
		}
	
	}
}
