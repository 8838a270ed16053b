/*
 * A single lazily created instance holds the player's purchase flags, beside constant ids for the
 * ad networks and billing.
 */
using UnityEngine;

public class GameIDs {

	public const string ADMOB_APP_ID_ANDROID = "YOUR_ADMOB_ANDROID_APP_ID";
	public const string APPLOVIN_APP_ID_ANDROID = "YOUR_APPLOVIN_ANDROID_SDK_KEY";
	public const string ANDROID_INAPP_PURCHASE_KEY = "YOUR_ANDROID_INAPP_PURCHASE_KEY";

	private static GameIDs instance;

	public static GameIDs Instance{
		get{
			// Created on first use and never reset, so the flags last for the whole run.
			if(instance == null){
				instance = new GameIDs ();
			}
			return instance;
		}
	}

	// Set by StoreListner when a purchase succeeds.
	public bool Adsfree;
	public bool Moulds;
	public bool Sauces;
	public bool Icing;
	public bool Candle;
	public bool Topping;
	public bool All;
}
