/*
 * Sets up the AppLovin SDK and shows its interstitial ads, skipping initialization, preloading and
 * display whenever GameIDs.Instance.Adsfree is true.
 */
using UnityEngine;
public class ApplovinAd : MonoBehaviour {
	public static ApplovinAd instance;

    void Awake ()
    {

		AppLovin.SetSdkKey(GameIDs.APPLOVIN_APP_ID_ANDROID);

    }
	void Start(){
		instance = this;
		if(!GameIDs.Instance.Adsfree){
			AppLovin.InitializeSdk();
			AppLovin.PreloadInterstitial();
		}
	}

	public void applovinShowInterstitial () {
		if (!GameIDs.Instance.Adsfree) {
						Debug.Log ("Applovin Interstitial Script");
						AppLovin.ShowInterstitial ();
				}
	}

}
