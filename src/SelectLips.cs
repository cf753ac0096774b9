/*
 * When clicked, the button's name is parsed as a lip number. Numbers up to 3, or higher ones when
 * GameIDs.Instance.Lips is set, load "Play/lips/<name>", resize to pixel size and play sparkles.
 * Any other number requests the lips store package.
 */
using UnityEngine;

public class SelectLips : MonoBehaviour {
	
	public UITexture lipTexture;
	int number;

	
	void OnClick () {
		
		number = int.Parse(transform.name);
		
		if(number<=3)
		{
		lipTexture.mainTexture = Resources.Load("Play/lips/"+transform.name) as Texture;
		lipTexture.MakePixelPerfect ();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number>3 && GameIDs.Instance.Lips)
		{
			lipTexture.mainTexture = Resources.Load("Play/lips/"+transform.name) as Texture;
			lipTexture.MakePixelPerfect ();
			ShowSparkles.instance.ShowParticles();
		}
		else 
		{
			Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.lips");
		}
	}
}
