/*
 * When clicked, the button's name is parsed as a hair number. Numbers up to 3, or higher ones when
 * GameIDs.Instance.Hairs is set, load "Play/hairs/<name>", resize the texture to its pixel size
 * and play sparkles. Any other number requests the hairs package.
 */
using UnityEngine;

public class SelectHairs : MonoBehaviour {
	
	public UITexture hairTexture;
	int number;

	
	void OnClick () {
		
		number = int.Parse(transform.name);
		
		if(number<=3)
		{
		hairTexture.mainTexture = Resources.Load("Play/hairs/"+transform.name) as Texture;
		// Resizing is needed here because hair images can differ in size.
		hairTexture.MakePixelPerfect ();
			ShowSparkles.instance.ShowParticles ();
		}
		else if(number>3 && GameIDs.Instance.Hairs)
		{
			hairTexture.mainTexture = Resources.Load("Play/hairs/"+transform.name) as Texture;
			hairTexture.MakePixelPerfect ();
			ShowSparkles.instance.ShowParticles ();
		}
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.hairs");
		}
	}
}
