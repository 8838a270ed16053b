/*
 * A lazily created singleton whose Start initialises Android billing with the stored key.
 * RequestPackage starts a purchase by product ID; results arrive only through the billing
 * manager's events.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	
	private static Store instance;
	
	#region Singloton instance	
	public static Store Instance{
		get{
			if(instance == null){
				instance = new Store ();
			}
			return instance;
		}
	}
	
	#endregion
	void Start () {
			IABAndroid.init (GameIDs.ANDROID_INAPP_PURCHASE_KEY);
	}
	
	public void RequestPackage(string id){
		IABAndroid.purchaseProduct(id);	
	}
	
}
