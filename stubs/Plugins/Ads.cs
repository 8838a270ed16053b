// Stand-ins for the ad networks' Android plug-ins (AdMob, AppLovin, Chartboost, RevMob): each prints what it would show.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	public enum AdSize {
		Banner
	}

	public static event Action AdLoaded;
	public static event Action InterstitialLoaded;

	string interstitialId;

	public void CreateBanner(string adUnitId, AdSize size, bool isTopPosition, string interstitialId, bool isTestMode) {
		this.interstitialId = interstitialId;
	}

	// Loads at once: the banner, and the interstitial when one was named.
	public void RequestAd() {
		AdLoaded?.Invoke();
		if(!string.IsNullOrEmpty(interstitialId)) {
			InterstitialLoaded?.Invoke();
		}
	}

	public void ShowBanner() {
		Console.WriteLine("admob: banner shown");
	}

	public void HideBanner() {
		Console.WriteLine("admob: banner hidden");
	}

	public void ShowInterstitial() {
		Console.WriteLine("admob: interstitial shown");
	}
}

public static class AppLovin {
	static bool preloaded;

	/// <summary>
	/// The key and initialisation are ignored here, and a preload always succeeds, while AppLovin's
	/// SDK loads over the network and can fail.
	/// </summary>
	public static void SetSdkKey(string key) {
	}

	public static void InitializeSdk() {
	}

	public static void PreloadInterstitial() {
		preloaded = true;
	}

	public static void ShowInterstitial() {
		Console.WriteLine(preloaded ? "applovin: interstitial shown" : "applovin: no interstitial loaded");
	}
}

// Shows only what was cached.
public class ChartBoostCustom {
	public static readonly ChartBoostCustom Instance = new ChartBoostCustom();

	bool interstitial, moreApps;

	public void Init() {
	}

	public void CacheUpdate() {
		interstitial = true;
	}

	public void CacheMoreApps() {
		moreApps = true;
	}

	public void ShowInterstitial() {
		Console.WriteLine(interstitial ? "chartboost: interstitial shown" : "chartboost: nothing cached");
	}

	public void ShowMoreApps() {
		Console.WriteLine(moreApps ? "chartboost: more apps shown" : "chartboost: nothing cached");
	}
}

public interface IRevMobListener {
	void AdDidReceive(string revMobAdType);
	void AdDidFail(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClickedInTheAd(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
}

// Answers the listener as the plug-in does, by a message to the object of that name.
public class RevMob {
	public readonly string listenerObjectName;

	RevMob(string listenerObjectName) {
		this.listenerObjectName = listenerObjectName;
	}

	/// <summary>
	/// appIds is ignored here; the RevMob SDK starts its session with them.
	/// </summary>
	public static RevMob Start(Dictionary<string, string> appIds, string listenerObjectName) {
		return new RevMob(listenerObjectName);
	}

	public void ShowPopup() {
		Console.WriteLine("revmob: popup shown");
		GameObject listener = GameObject.Find(listenerObjectName);
		if(listener != null) {
			listener.SendMessage("AdDidReceive", "Popup");
			listener.SendMessage("AdDisplayed", "Popup");
		}
	}
}
