/*
 * Wraps the shared ChartBoostCustom singleton. Awake initialises it and caches an interstitial,
 * Start caches again only when not ads-free, and ShowFullScreenAd shows the interstitial unless
 * ads-free.
 */
using UnityEngine;

public class FullScreenAd : MonoBehaviour {

	private ChartBoostCustom instance;
	public static FullScreenAd fullScreenAdInstance;
	void Awake() {
		fullScreenAdInstance = this;
		instance = ChartBoostCustom.Instance;
		instance.Init();
		instance.CacheUpdate();
	}
	
	// Use this for initialization
	void Start () {
		if(!GameIDs.Instance.Adsfree){
			instance.CacheUpdate();
		}
	}
	
	public void ShowFullScreenAd() {
		if(!GameIDs.Instance.Adsfree){
			instance.ShowInterstitial();
		}
	}

}
