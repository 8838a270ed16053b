/*
 * Drives a banner ad through the AdMobPlugin component that must sit on the same object. Start
 * fetches that component only when the game is not ads-free. While admob stays null, every method
 * here does nothing. ShowBannerAd creates and requests the banner, and the static AdLoaded and
 * InterstitialLoaded events, subscribed only while enabled, then display whatever has loaded.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]
public class AdmobBannerAd : MonoBehaviour {	
	private static Vector2 BUTTON_SIZE 	= new Vector2(100, 50);
	Rect buttonPositionShowAds;
	Rect buttonPositionHideAds;
	Rect buttonPositionShowInterstitial;
	AdMobPlugin admob;
	
	string AD_UNIT_ID = GameIDs.ADMOB_APP_ID_ANDROID;
	string INTERSTITIAL_ID = GameIDs.ADMOB_APP_ID_ANDROID;
	// Use this for initialization
	void Start () {
		// The reference is fetched once, so setting ads-free later in the session does not null
		// it.
		if(!GameIDs.Instance.Adsfree){
			admob = GetComponent<AdMobPlugin>();
		}
	}
	
	public void ShowBannerAd(){
		if(admob != null){
			admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.Banner, false, INTERSTITIAL_ID, false);
			admob.RequestAd();
		}
	}
	
	public void DeleteSelf() {
		Destroy(gameObject);
	}
	
	void OnEnable() {
		AdMobPlugin.AdLoaded += HandleAdLoaded;
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}
	
	/// <summary>
	/// Removing exactly what OnEnable added stops the static events from keeping a handler on a
	/// disabled or destroyed object.
	/// </summary>
	void OnDisable() {
		AdMobPlugin.AdLoaded -= HandleAdLoaded;
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
	}
	
	void HandleAdLoaded() {
		if(admob != null){
			admob.ShowBanner();
		}
	}
	
	void HandleInterstitialLoaded() {
		if(admob != null){
			admob.ShowInterstitial();
		}
	}
	
	public void HideBannerAd() {
		if(admob != null){
			admob.HideBanner();
		}
	}
}
