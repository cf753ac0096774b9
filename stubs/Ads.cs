// Stand-ins for the ad SDKs (RevMob, AppLovin, and Chartboost behind ChartBoostCustom): no ad network is reached; each prints the ad it would show.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public interface IRevMobListener
{
	void AdDidReceive(string revMobAdType);
	void AdDidFail(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClickedInTheAd(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
}

public class RevMob
{
	readonly string appId;

	RevMob(string appId) { this.appId = appId; }

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		Debug.Log("[revmob] started for app " + appIds["Android"]);
		return new RevMob(appIds["Android"]);
	}

	// The popup is shown, and the scene's listeners are told.
	public void ShowPopup()
	{
		Debug.Log("[revmob] popup shown for app " + appId);
		foreach (var listener in Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<IRevMobListener>()).Where(l => l != null).ToList())
		{
			listener.AdDidReceive("popup");
			listener.AdDisplayed("popup");
		}
	}
}

public static class AppLovin
{
	static string sdkKey;
	static bool initialized, preloaded;

	public static void SetSdkKey(string key) => sdkKey = key;

	public static void InitializeSdk()
	{
		initialized = sdkKey != null;
		Debug.Log("[applovin] " + (initialized ? "initialised with key " + sdkKey : "no SDK key"));
	}

	public static void PreloadInterstitial()
	{
		preloaded = initialized;
		Debug.Log("[applovin] " + (preloaded ? "interstitial preloaded" : "not initialised"));
	}

	public static void ShowInterstitial() => Debug.Log("[applovin] " + (preloaded ? "interstitial shown" : "no interstitial preloaded"));
}

public class ChartBoostCustom
{
	public static readonly ChartBoostCustom Instance = new ChartBoostCustom();
	bool started, interstitial, moreApps;

	public void Init()
	{
		started = true;
		Debug.Log("[chartboost] started");
	}

	public void CacheUpdate() => interstitial = started;
	public void CacheMoreApps() => moreApps = started;

	// A cached ad is used up when shown.
	public void ShowInterstitial()
	{
		Debug.Log("[chartboost] " + (interstitial ? "interstitial shown" : "no interstitial cached"));
		interstitial = false;
	}

	public void ShowMoreApps()
	{
		Debug.Log("[chartboost] " + (moreApps ? "more apps page shown" : "no more apps page cached"));
		moreApps = false;
	}
}
