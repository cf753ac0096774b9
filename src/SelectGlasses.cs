/*
 * When clicked, the button's name is parsed as a glasses number. Numbers up to 3, or above 3 when
 * GameIDs.Instance.Glasses is set, activate the glasses texture, load "Play/glasses/<name>" and
 * play sparkles. Anything else requests the glasses package.
 */
using UnityEngine;

public class SelectGlasses : MonoBehaviour {

	public UITexture glassTexture;
	int glassNumber;
	void OnClick () {
		glassNumber = int.Parse(transform.name);
		
		// For example, "2" always applies, while "5" needs the purchase flag.
		if(glassNumber<=3)
		{
		glassTexture.gameObject.SetActive(true);
		glassTexture.mainTexture = Resources.Load("Play/glasses/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else if(glassNumber>3 && GameIDs.Instance.Glasses)
		{
			glassTexture.gameObject.SetActive(true);
			glassTexture.mainTexture = Resources.Load("Play/glasses/"+transform.name) as Texture;
			ShowSparkles.instance.ShowParticles ();
		}
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.glasses");
		}
	
	}
}
