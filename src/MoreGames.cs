/*
 * Initializes the shared ChartBoostCustom instance, caches more-apps content, survives scene
 * loads, and logs a GA event before showing that content.
 */
using UnityEngine;
public class MoreGames : MonoBehaviour {
	private ChartBoostCustom instance;
	public static MoreGames moreGamesInstance;
	void Awake(){
		moreGamesInstance = this;
		DontDestroyOnLoad(this);
		instance = ChartBoostCustom.Instance;
		instance.Init();
		instance.CacheMoreApps();
	}
	// Use this for initialization
	void Start () {
		
	}
	public void ShowMoreGames(){
		Debug.Log("More Games Button Clicked");
		GA.Instance.GAEventMoreGames();
		instance.ShowMoreApps();
	}
}
