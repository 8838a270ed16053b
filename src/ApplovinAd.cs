/*
 * Sets the SDK key in Awake. Start then records this as the static instance and, unless ads-free,
 * initialises the SDK and preloads the interstitial that applovinShowInterstitial later shows.
 */
using UnityEngine;

public class ApplovinAd : MonoBehaviour {
	
	public static ApplovinAd instance;
	
	void Awake() {
		AppLovin.SetSdkKey( GameIDs.APPLOVIN_APP_ID_ANDROID );
	}
	
	// Use this for initialization
	void Start () {
		instance = this;
		if(!GameIDs.Instance.Adsfree){
			AppLovin.InitializeSdk();
			AppLovin.PreloadInterstitial();
		}
	}
		
	public void applovinShowInterstitial() {
		if(!GameIDs.Instance.Adsfree){
			Debug.Log("Applovin Interstitial Script");
			AppLovin.ShowInterstitial();
		}
	}
}
