/*
 * Wraps the Android billing plugin: Start initializes it with the purchase key, and RequestPackage
 * starts a purchase for a product id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Store : MonoBehaviour
{
	private static Store instance;
	void Start(){
		IABAndroid.init (GameIDs.ANDROID_INAPP_PURCHASE_KEY);
	}
	public static Store Instance {
		get{
			if(instance == null){
				instance = new Store();
			}
			return instance;
		}
	}
	public void RequestPackage(string id){
		IABAndroid.purchaseProduct(id);
	}
}
