/*
 * Turns Android billing events into unlocked content. Only a successful purchase changes any
 * state, by passing its product id to UnlockObjects. UnlockObjects sets the matching flags on
 * GameIDs.Instance, and DisableLocks then hides locks and disables buy buttons for every flag that
 * is set. Start runs the same refresh, so the screen always follows those flags. The other events
 * only log, and the restore events also show an alert.
 */
using UnityEngine;

public class StoreListner : MonoBehaviour {

	/// <summary>
	/// These are the lock overlays for each category, and DisableLocks deactivates every entry once
	/// its category is owned. Because there are no null checks, an unassigned entry would throw at
	/// that point.
	/// </summary>
	public GameObject[] blushesLocks;
	public GameObject[] hairsLocks;
	public GameObject[] eyelensesLocks;
	public GameObject[] eyelashesLocks;
	public GameObject[] eyeshadesLocks;
	public GameObject[] eyebrowsLocks;
	public GameObject[] lipsLocks;
	public GameObject[] earringsLocks;
	public GameObject[] glassesLocks;


	/// <summary>
	/// Each buy button is disabled once its product is owned. All of them must be assigned, because
	/// DisableLocks uses them without null checks.
	/// </summary>
	public UIImageButton blushBtn;
	public UIImageButton eyelensBtn;
	public UIImageButton eyebrowBtn;
	public UIImageButton eyelashBtn;
	public UIImageButton eyeshadeBtn;
	public UIImageButton earringBtn;
	public UIImageButton glassesBtn;
	public UIImageButton hairBtn;
	public UIImageButton lipBtn;
	public UIImageButton adsfreeBtn;
	public UIImageButton allBtn;

	/// Disable Locks..
	void DisableLocks(){
		// The whole lock state is rebuilt from GameIDs.Instance, not only the item just bought, so
		// calling this again is harmless. A false flag leaves its button and locks as they are;
		// nothing is ever locked again here.
		if(GameIDs.Instance.Earrings){
			earringBtn.isEnabled=false;
			foreach(GameObject earringsLock in earringsLocks){
				earringsLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Lips){
			lipBtn.isEnabled=false;
			foreach(GameObject lipsLock in lipsLocks){
				lipsLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Hairs){
			hairBtn.isEnabled=false;
			foreach(GameObject hairsLock in hairsLocks){
				hairsLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Eyebrows){
			eyebrowBtn.isEnabled=false;
			foreach(GameObject eyebrowsLock in eyebrowsLocks){
				eyebrowsLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Eyelashes){
			eyelashBtn.isEnabled=false;
			foreach(GameObject eyelashesLock in eyelashesLocks){
				eyelashesLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Eyelenses){
			eyelensBtn.isEnabled=false;
			foreach(GameObject eyelensesLock in eyelensesLocks){
				eyelensesLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Eyeshades){
			eyeshadeBtn.isEnabled=false;
			foreach(GameObject eyeshadesLock in eyeshadesLocks){
				eyeshadesLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Glasses){
			glassesBtn.isEnabled=false;
			foreach(GameObject glassesLock in glassesLocks){
				glassesLock.SetActive(false);
			}
		}
		if(GameIDs.Instance.Blush){
			blushBtn.isEnabled=false;
			foreach(GameObject blushesLock in blushesLocks){
				blushesLock.SetActive(false);
			}
		}
		// Ads-free has no lock objects, only its button.
		if(GameIDs.Instance.Adsfree){
			adsfreeBtn.isEnabled=false;
		}
		// All disables every button but hides no locks itself. It depends on UnlockObjects also
		// setting each category flag, so that the category blocks above clear the locks.
		if(GameIDs.Instance.All){
			allBtn.isEnabled=false;
			adsfreeBtn.isEnabled=false;
			blushBtn.isEnabled=false;
			hairBtn.isEnabled=false;
			eyebrowBtn.isEnabled=false;
			eyelashBtn.isEnabled=false;
			eyeshadeBtn.isEnabled=false;
			eyelensBtn.isEnabled=false;
			earringBtn.isEnabled=false;
			glassesBtn.isEnabled=false;
			lipBtn.isEnabled=false;
		}


	}
	/// UnlockObjects ...
	void UnlockObjects(string transaction){

		// Product ids are matched exactly; an id with no matching branch is only logged.
		// transaction must be non-null because Equals is called on it.
		Debug.Log("Product Identifier = ******* "+transaction);
			// The bundle sets every category flag plus Adsfree, not only All. Ad checks elsewhere
			// and the lock loops in DisableLocks both read those flags. For example, buying the
			// bundle clears the earring locks through the Earrings block.
			if (transaction.Equals ("com.iconic.giraffe.dressup.mania.all")) {
				GameIDs.Instance.All = true;
				GameIDs.Instance.Adsfree=true;
				GameIDs.Instance.Blush=true;
				GameIDs.Instance.Hairs = true;
				GameIDs.Instance.Eyebrows = true;
				GameIDs.Instance.Eyelashes = true;
				GameIDs.Instance.Eyelenses = true;
				GameIDs.Instance.Eyeshades = true;
				GameIDs.Instance.Glasses = true;
				GameIDs.Instance.Lips = true;
				GameIDs.Instance.Earrings = true;
				DisableLocks();
				DialogScript.Instance.AlertView("Purchase Successfull");
				GA.Instance.GAEventStore("UnlockEverything");
				} else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.adsfree")) {
						GameIDs.Instance.Adsfree = true;	
						DisableLocks();
						DialogScript.Instance.AlertView("Ads Free Purchase Successfull");
						GA.Instance.GAEventStore("AdsFreeUnlock");
					} else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.blushes")) {
							GameIDs.Instance.Blush = true;		
							DisableLocks();
							DialogScript.Instance.AlertView("Blushes Purchase Successfull");
							GA.Instance.GAEventStore("BlushesUnlock");
						}else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.hairs")) {
							GameIDs.Instance.Hairs = true;
							DisableLocks();
							DialogScript.Instance.AlertView("Hairs Purchase Successfull");
							GA.Instance.GAEventStore("HairsUnlock");
						} else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.lips")) {
							GameIDs.Instance.Lips = true;
							DisableLocks();
							DialogScript.Instance.AlertView("Lips Purchase Successfull");
							GA.Instance.GAEventStore("LipsUnlock");
						}
			else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.eyebrows")) {
				GameIDs.Instance.Eyebrows = true;
				DisableLocks();
				DialogScript.Instance.AlertView("Eyebrows Purchase Successfull");
				GA.Instance.GAEventStore("EyebrowsUnlock");
			} 	
			else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.eyelashes")) {
				GameIDs.Instance.Eyelashes = true;
				DisableLocks();
				DialogScript.Instance.AlertView("Eyelashes Purchase Successfull");
				GA.Instance.GAEventStore("EyelashesUnlock");
			} 		
			else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.eyelenses")) {
				GameIDs.Instance.Eyelenses = true;
				DisableLocks();
				DialogScript.Instance.AlertView("Eyelenses Purchase Successfull");
				GA.Instance.GAEventStore("EyelensesUnlock");
			} 		
			else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.eyeshades")) {
				GameIDs.Instance.Eyeshades = true;
				DisableLocks();
				DialogScript.Instance.AlertView("Eyeshades Purchase Successfull");
				GA.Instance.GAEventStore("EyeshadesUnlock");
			} 		
			else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.earrings")) {
				GameIDs.Instance.Earrings = true;
				DisableLocks();
				DialogScript.Instance.AlertView("Earrings Purchase Successfull");
				GA.Instance.GAEventStore("EaringsUnlock");
			} 		
			else if (transaction.Equals ("com.iconic.giraffe.dressup.mania.glasses")) {
				GameIDs.Instance.Glasses = true;
				DisableLocks();
				DialogScript.Instance.AlertView("Glasses Purchase Successfull");
				GA.Instance.GAEventStore("GlassesUnlock");
			}

		
	}
	/// <summary>
	/// Flags that are already set when the scene starts unlock their content at once, without a new
	/// purchase event.
	/// </summary>
	void Start(){
		DisableLocks();
	}
	
	#region events
	/// <summary>
	/// Pairing these subscriptions with OnDisable stops the static events from calling handlers on
	/// this component after it is disabled or destroyed.
	/// </summary>
	void OnEnable()
	{
		// Listen to all billing events
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;

	}
	void OnDisable()
	{
		// Remove all event handlers
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;

	}
	/// IAB...
	void billingSupportedEvent( bool isSupported )
	{
		Debug.Log( "billingSupportedEvent: " + isSupported );
	}
	void purchaseSignatureVerifiedEvent( string signedData, string signature )
	{
		Debug.Log( "purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature );
	}
	

	/// <summary>
	/// This is the only handler here that grants content.
	/// </summary>
	void purchaseSucceededEvent( string productId )
	{
		Debug.Log( "purchaseSucceededEvent: " + productId );
		UnlockObjects (productId);
	}
	
	
	void purchaseCancelledEvent( string productId )
	{
		Debug.Log( "purchaseCancelledEvent: " + productId );
	}
	
	
	void purchaseRefundedEvent( string productId )
	{
		Debug.Log( "purchaseRefundedEvent: " + productId );
	}
	
	
	void purchaseFailedEvent( string productId )
	{
		Debug.Log( "purchaseFailedEvent: " + productId );
	}
	
	
	/// <summary>
	/// This handler logs and alerts; it unlocks nothing itself.
	/// </summary>
	void transactionsRestoredEvent()
	{
		Debug.Log( "transactionsRestoredEvent" );
		DialogScript.Instance.AlertView ("Restore Purchase Successfull");

	}
	
	
	/// <summary>
	/// The error text goes only to the log; the player sees a generic failure alert.
	/// </summary>
	void transactionRestoreFailedEvent( string error )
	{
		Debug.Log( "transactionRestoreFailedEvent: " + error );
		DialogScript.Instance.AlertView ("Restore Purchase Failed");

	}
	#endregion
}
