/*
 * Maps each store button to a purchase request through Store.Instance with a fixed product ID. It
 * also turns the Android back key into a Yes/No alert, whose answer returns through
 * alertButtonClickedEvent while this object is enabled.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour {
	
	void OnEnable() {
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
	}
	
	void OnDisable() {
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
	}
	
	// Only the quit confirmation has a "Yes" button.
	void alertButtonClickedEvent( string button )
	{
		if(button == "Yes") {
			Application.Quit();
		}
	}
	
	void Update () {
		// Quit game Confirmation popup On Click Android Back Button
		if(Input.GetKeyDown(KeyCode.Escape)) {
			EtceteraAndroid.showAlert("Quit King Cake Factory", "Do you really want to quit Quit King Cake Factory?", "Yes" , "No");
		}
	}
	
	public void PurchaseMoulds() {
		Store.Instance.RequestPackage("com.king.cake.factory.moulds");
	}
	
	public void PurchaseSauces() {
		Store.Instance.RequestPackage("com.king.cake.factory.sauces");
	}
	
	public void PurchaseIcings() {
		Store.Instance.RequestPackage("com.king.cake.factory.icings");
	}
	
	public void PurchaseCandles() {
		Store.Instance.RequestPackage("com.king.cake.factory.candles");
	}
	
	public void PurchaseToppings() {
		Store.Instance.RequestPackage("com.king.cake.factory.toppings");
	}
	
	public void PurchaseAdsFree() {
		Store.Instance.RequestPackage("com.king.cake.factory.adfree");
	}
	
	public void PurchaseAll() {
		Store.Instance.RequestPackage("com.king.cake.factory.everything");
	}	
	
	public void RestorePurchases()
	{
		// Nothing is returned here; the outcome arrives later through the billing manager's
		// restore events, which StoreListner subscribes to.
		IABAndroid.restoreTransactions();
	}		
	
}
