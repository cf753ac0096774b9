/*
 * Shows ChartBoost interstitials through the shared ChartBoostCustom instance, which Awake
 * initializes and asks to cache; showing is skipped once ads were bought off.
 */
using UnityEngine;

public class FullScreenAd : MonoBehaviour {

	private ChartBoostCustom instance;

	public static FullScreenAd fullScreenAdInstance;

	void Awake(){
		fullScreenAdInstance = this;
		instance = ChartBoostCustom.Instance;
		instance.Init();
		instance.CacheUpdate();
	}
	// Use this for initialization
	void Start () {
		if(!GameIDs.Instance.Adsfree){
			instance.CacheUpdate();
		}
	}
	public void ShowFullScreenAd(){
		if(!GameIDs.Instance.Adsfree){
			instance.ShowInterstitial();
		}
	}
}
