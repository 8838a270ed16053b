/*
 * Turns billing events into unlocked content. While enabled it subscribes to the billing manager's
 * events, and a successful purchase passes its product ID to UnlockObjects. That method sets the
 * matching GameIDs.Instance flags, runs DisableLocks, shows an alert and reports a GA store event.
 * DisableLocks hides the lock overlays and disables the buy buttons of owned packs; Start runs it
 * once so flags already set show immediately. Cancel, failure and restore outcomes only show
 * alerts, and the other events only log.
 */
using UnityEngine;

public class StoreListner : MonoBehaviour {
	
	/// <summary>
	/// Lock overlays per pack; each array is hidden in full once that pack's flag is set.
	/// </summary>
	public GameObject[] mouldLocks;
	public GameObject[] sauceLocks;
	public GameObject[] icingLocks;
	public GameObject[] candleLocks;
	public GameObject[] toppingLocks;
	
	/// <summary>
	/// Buy buttons, disabled once their pack, or everything, is owned.
	/// </summary>
	public UIImageButton mouldsBtn;
	public UIImageButton sauceBtn;
	public UIImageButton icingBtn;
	public UIImageButton candleBtn;
	public UIImageButton toppingBtn;
	public UIImageButton adsfreesBtn;
	public UIImageButton allBtn;
	
		/// <summary>
		/// Only hides and disables, never re-shows or re-enables, so clearing a flag later leaves
		/// the scene as it was.
		/// </summary>
		void DisableLocks() {
			if(GameIDs.Instance.Moulds){
				mouldsBtn.isEnabled = false;
				foreach (GameObject g in mouldLocks) {
					g.SetActive(false);
				}
			}
			
			if(GameIDs.Instance.Sauces) {
				sauceBtn.isEnabled = false;
				foreach (GameObject g in sauceLocks) {
					g.SetActive(false);
				}
				
			}
			
			if(GameIDs.Instance.Icing) {
				icingBtn.isEnabled = false;
				foreach (GameObject g in icingLocks) {
					g.SetActive(false);
				}
				
			}
			
			if(GameIDs.Instance.Candle) {
				candleBtn.isEnabled = false;
				foreach (GameObject g in candleLocks) {
					g.SetActive(false);
				}
				
			}
			
			if(GameIDs.Instance.Topping){
				toppingBtn.isEnabled = false;
				foreach (GameObject g in toppingLocks) {
					g.SetActive(false);
				}
			}
			
			// Ads-free has no lock objects, only its button.
			if(GameIDs.Instance.Adsfree){
				adsfreesBtn.isEnabled = false;
			}
		
			// This block only disables buttons. The overlays are hidden by the checks above,
			// because the everything purchase in UnlockObjects also sets each pack flag.
			if(GameIDs.Instance.All) {
				allBtn.isEnabled = false;
				adsfreesBtn.isEnabled = false;
				mouldsBtn.isEnabled = false;
				sauceBtn.isEnabled = false;
				icingBtn.isEnabled = false;
				candleBtn.isEnabled = false;
				toppingBtn.isEnabled = false;
			}
		}
	
	/// <summary>
	/// Matches the product ID exactly and case-sensitively: an unknown ID only logs, and a null ID
	/// throws at the first Equals. Each branch sets its flags before DisableLocks so the scene sees
	/// the new state.
	/// </summary>
	void UnlockObjects(string transaction) {
		Debug.Log("Product Identifier = ******* "+transaction);
		
		// Sets all seven flags, including All and Adsfree, in one step.
		if(transaction.Equals("com.king.cake.factory.everything")) {
			GameIDs.Instance.All = true;
			GameIDs.Instance.Adsfree = true;
			GameIDs.Instance.Moulds = true;
			GameIDs.Instance.Sauces = true;
			GameIDs.Instance.Icing = true;
			GameIDs.Instance.Candle = true;
			GameIDs.Instance.Topping = true;
			DisableLocks();
			EtceteraAndroid.showAlert("King Cake Factory", "Purchase Successfull", "Ok");
			GA.Instance.GAEventStore("UnlockEverything");
		} else if(transaction.Equals("com.king.cake.factory.adfree")) {
			GameIDs.Instance.Adsfree = true;
			DisableLocks();
			EtceteraAndroid.showAlert("King Cake Factory", "Ads Free Purchase Successfull", "Ok");
			GA.Instance.GAEventStore("AdsFreeUnlock");
		} else if(transaction.Equals("com.king.cake.factory.moulds")) {
			GameIDs.Instance.Moulds = true;
			DisableLocks();
			EtceteraAndroid.showAlert("King Cake Factory", "Moulds Purchase Successfull", "Ok");
			GA.Instance.GAEventStore("MouldsUnlock");
		} else if(transaction.Equals("com.king.cake.factory.sauces")) {
			GameIDs.Instance.Sauces = true;
			DisableLocks();
			EtceteraAndroid.showAlert("King Cake Factory", "Sauces Purchase Successfull", "Ok");
			GA.Instance.GAEventStore("SaucesUnlock");
		} else if(transaction.Equals("com.king.cake.factory.icings")) {
			GameIDs.Instance.Icing = true;
			DisableLocks();
			EtceteraAndroid.showAlert("King Cake Factory", "Icings Purchase Successfull", "Ok");
			GA.Instance.GAEventStore("IcingsUnlock");
		} else if(transaction.Equals("com.king.cake.factory.candles")) {
			GameIDs.Instance.Candle = true;
			DisableLocks();
			EtceteraAndroid.showAlert("King Cake Factory", "Candles Purchase Successfull", "Ok");
			GA.Instance.GAEventStore("CandlesUnlock");
		} else if(transaction.Equals("com.king.cake.factory.toppings"))	{
			GameIDs.Instance.Topping = true;
			DisableLocks();
			EtceteraAndroid.showAlert("King Cake Factory", "Toppings Purchase Successfull", "Ok");
			GA.Instance.GAEventStore("ToppingsUnlock");
		} 
	}
	void Start () {
		DisableLocks();
	}
	
	
	/// <summary>
	/// Because handlers are removed in OnDisable, a purchase that succeeds while this object is
	/// disabled is not unlocked by it.
	/// </summary>
	void OnEnable() {
		// Listen to all impotant events
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}
	
	
	void OnDisable() {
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
	
	
	void billingSupportedEvent( bool isSupported )
	{
		Debug.Log( "billingSupportedEvent: " + isSupported );
	}
	
	
	void purchaseSignatureVerifiedEvent( string signedData, string signature )
	{
		Debug.Log( "purchaseSignatureVerifiedEvent" );
	}
	
	
	/// <summary>
	/// The only handler that changes any state; the signature and refund handlers only log.
	/// </summary>
	void purchaseSucceededEvent( string productId )
	{
		Debug.Log( "purchaseSucceededEvent: " + productId );
		UnlockObjects(productId);
	}
	
	
	void purchaseCancelledEvent( string productId )
	{
		Debug.Log( "purchaseCancelledEvent: " + productId );
		EtceteraAndroid.showAlert("King Cake Factory", "Purchase Cancelled", "Ok");
	}
	
	
	void purchaseRefundedEvent( string productId )
	{
		Debug.Log( "purchaseRefundedEvent: " + productId );
	}
	
	
	void purchaseFailedEvent( string productId )
	{
		Debug.Log( "purchaseFailedEvent: " + productId );
		EtceteraAndroid.showAlert("King Cake Factory", "Purchase Failed", "Ok");
	}
	
	
	/// <summary>
	/// Shows an alert only; no flag changes in this handler.
	/// </summary>
	void transactionsRestoredEvent()
	{
		Debug.Log( "transactionsRestoredEvent"  );
		EtceteraAndroid.showAlert("King Cake Factory", "Restore Purchase Successfull", "Ok");
	}
	
	
	void transactionRestoreFailedEvent( string error )
	{
		Debug.Log( "transactionRestoreFailedEvent: " + error );
		EtceteraAndroid.showAlert("King Cake Factory", "Restore Purchase Failed", "Ok");
	}

}
