/*
 * Starts the popup ad SDK in Awake unless ads-free, and keeps this object as a static instance
 * that survives scene loads. It receives the SDK's callbacks through IRevMobListener. Only
 * AdDisplayed does more than log, forwarding to GA.Instance.GAEventDialogAdServed.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogAd : MonoBehaviour, IRevMobListener {

	public RevMob revmob = null;
	public static DialogAd instance;
	
	/// <summary>
	/// Keys are platform names; the whole dictionary is passed to RevMob.Start, which picks the
	/// entry it needs.
	/// </summary>
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>() {
		{ "Android", "YOUR_REVMOB_ANDROID_APP_ID" },
		{ "IOS", "YOUR_REVMOB_IOS_APP_ID" }
	};
	
	void Awake () {
		instance = this;
		if(!GameIDs.Instance.Adsfree){
			revmob = RevMob.Start(REVMOB_APP_IDS, "Yummy Froyo Maker");
		}
		// The object persists across scenes, so the static instance stays valid after a scene
		// change.
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ShowDialogAd() {
		if(!GameIDs.Instance.Adsfree){
			revmob.ShowPopup();
		}
	}
    public void AdDidReceive(string revMobAdType) {
        Debug.Log("Ad did receive.");
    }
    
    public void AdDidFail(string revMobAdType) {
        Debug.Log("Ad did fail.");
    }
    
    public void AdDisplayed(string revMobAdType) {
 		GA.Instance.GAEventDialogAdServed();
        Debug.Log("Ad displayed.");
    }
    
    public void UserClickedInTheAd(string revMobAdType) {
        Debug.Log("Ad clicked.");
    }
    
    public void UserClosedTheAd(string revMobAdType) {
        Debug.Log("Ad closed.");
    }
}
