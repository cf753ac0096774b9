/*
 * Starts in-app purchases from UI buttons. Each Purchase method passes one fixed product id to
 * Store.Instance.RequestPackage, and purchase results arrive later through billing events rather
 * than here. The Escape key raises a quit confirmation alert.
 */
using UnityEngine;
public class BuyItems : MonoBehaviour
{
	void Update (){
		// On Android, Escape is the back button; this script only raises the alert and does
		// nothing with the answer.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			EtceteraAndroid.showAlert("Giraffe Dressup Mania", "Do you really want to quit Giraffe Dressup Mania?", "Yes", "No");
		}
	}
	public void PurchaseBlushes(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.blushes");
	}
	public void PurchaseEyebrows(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyebrows");
	}
	public void PurchaseEyelashes(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyelashes");
	}
	public void PurchaseEyeshades(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyeshades");
	}
	public void PurchaseEyelenses(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.eyelenses");
	}
	public void PurchaseEarrings(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.earrings");
	}
	public void PurchaseHairs(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.hairs");
	}
	public void PurchaseGlasses(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.glasses");
	}
	public void PurchaseLips(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.lips");
	}
	
	public void PurchaseAll(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.all");
	}
	public void PurchaseAdsFree(){
		Store.Instance.RequestPackage("com.iconic.giraffe.dressup.mania.adsfree");
	}
	
	
	/// <summary>
	/// Success or failure of the restore comes back through the restore events, which StoreListner
	/// logs and shows as alerts.
	/// </summary>
	public void RestorePurchases()
	{
		IABAndroid.restoreTransactions();
	}
	
}
