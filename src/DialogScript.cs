using UnityEngine;

public class DialogScript
{
	private static DialogScript instance;
	public static DialogScript Instance {
		get{
			if(instance == null){
				instance = new DialogScript();
			}
			return instance;
		}
	}
	public void AlertView(string message){
		EtceteraAndroid.showAlert("Store", message, "Ok");
	}
}
