using UnityEngine;

public class GameIDs
{
	public const string APPLOVIN_APP_ID_ANDROID = "YOUR_APPLOVIN_SDK_KEY";
	public const string ANDROID_INAPP_PURCHASE_KEY = "YOUR_ANDROID_INAPP_PURCHASE_KEY";
	private static GameIDs instance;
	public static GameIDs Instance {
		get{
			if(instance == null){
				instance = new GameIDs();
			}
			return instance;
		}
	}
	/// Purchases, kept in PlayerPrefs so that they last.
	public bool Adsfree { get{ return Get("Adsfree"); } set{ Set("Adsfree", value); } }
	public bool All { get{ return Get("All"); } set{ Set("All", value); } }
	public bool Blush { get{ return Get("Blush"); } set{ Set("Blush", value); } }
	public bool Hairs { get{ return Get("Hairs"); } set{ Set("Hairs", value); } }
	public bool Eyebrows { get{ return Get("Eyebrows"); } set{ Set("Eyebrows", value); } }
	public bool Eyelashes { get{ return Get("Eyelashes"); } set{ Set("Eyelashes", value); } }
	public bool Eyelenses { get{ return Get("Eyelenses"); } set{ Set("Eyelenses", value); } }
	public bool Eyeshades { get{ return Get("Eyeshades"); } set{ Set("Eyeshades", value); } }
	public bool Glasses { get{ return Get("Glasses"); } set{ Set("Glasses", value); } }
	public bool Lips { get{ return Get("Lips"); } set{ Set("Lips", value); } }
	public bool Earrings { get{ return Get("Earrings"); } set{ Set("Earrings", value); } }

	bool Get(string key){
		return PlayerPrefs.GetInt(key) == 1;
	}
	void Set(string key, bool value){
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}
