/*
 * xUnit tests that play the game through its scripted world and check the results. The constructor
 * clears the engine, resets static game state and every purchase flag, sends Console output to a
 * StringWriter, and then builds the world. Each test feeds text commands such as tap, wait, open,
 * send, enter, exit, key and answer to World.Run. It then checks which objects are active, which
 * textures they show, and which lines were logged, such as "sound:", "alert:" or "particles:".
 * Store outcomes are driven by calling the IABAndroidManager callbacks directly. Parallel runs are
 * turned off at assembly level because all tests share this static state and Console.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the world as the start does, with the game's static state reset, and plays commands.
public class GameTests {
	/// <summary>
	/// Names of the buttons under Store. A single purchase should disable the collider of exactly
	/// one of them, and the "everything" purchase should disable all seven.
	/// </summary>
	static readonly string[] StoreButtons = { "Moulds", "Sauces", "Icings", "Candles", "Toppings", "AdsFree", "All" };
	/// <summary>
	/// Collects everything the game writes to Console during one test, so assertions can search the
	/// log for substrings.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance for each test, but static fields persist across tests, so shape,
	/// sauce count and purchases are reset here. Console is redirected before World.Build so that
	/// output written while building is captured too.
	/// </summary>
	public GameTests() {
		Engine.Clear();
		MouldingScreen.shapeNum = 0;
		PlayMenuController.sauceCount = 0;
		// Sets every public instance field of the GameIDs singleton to false, so an unlock bought
		// in an earlier test does not carry over.
		foreach(FieldInfo flag in typeof(GameIDs).GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			flag.SetValue(GameIDs.Instance, false);
		}
		Console.SetOut(output);
		World.Build();
	}

	string Output { get { return output.ToString(); } }

	static GameObject Find(string path) {
		return Engine.Find(path);
	}

	/// <summary>
	/// Runs the commands one after another, in the order given.
	/// </summary>
	static void Run(params string[] lines) {
		foreach(string line in lines) {
			World.Run(line);
		}
	}

	static Texture TextureOf(string path) {
		return Find(path).GetComponent<UITexture>().mainTexture;
	}

	/// <summary>
	/// Taps the ingredients in the order 5, 1, 3, 4, 2, 2, 6. Step 2 is tapped twice, once for each
	/// egg picture. The waits give each step time to finish, because a tap that comes too early
	/// only hits nothing.
	/// </summary>
	static void Mix() {
		Run("tap Mixing/5", "wait 2.1", "tap Mixing/1", "wait 1.5", "tap Mixing/3", "wait 1.9", "tap Mixing/4", "wait 6.1",
			"tap Mixing/2", "wait 1.1", "tap Mixing/2", "wait 1.1", "tap Mixing/6");
	}

	/// <summary>
	/// Picks mould 1, then opens the sauce bar three times and chooses sauces 1, 2 and 3 in turn.
	/// </summary>
	static void Sauces() {
		Run("open Moulding", "tap Moulding/Moulds/1", "open Play");
		for(int i = 1; i <= 3; i++) {
			Run("tap Play/sauce", "tap Play/SauceBar/" + i);
		}
	}

	[Fact]
	public void MixingInOrderBringsTheMachine() {
		Mix();
		Assert.True(Find("Mixing/Machine").activeSelf);
		foreach(string picture in new[] { "Flour", "Suger", "Milk", "Salt", "Egg1", "Egg2" }) {
			Assert.True(Find("Mixing/" + picture).activeSelf, picture);
		}
		Assert.Equal("Mixture/1", TextureOf("Mixing/5").name);
		Assert.Equal(3, Find("Mixing/5").GetComponent<UITexture>().width);
		Assert.False(Find("Mixing/Arrow5").activeSelf);
	}

	[Fact]
	public void MixingStepsOutOfOrderHitNothing() {
		Run("tap Mixing/1", "tap Mixing/5", "tap Mixing/1", "wait 2.1", "tap Mixing/1", "tap Mixing/3");
		// Splitting on a phrase yields one more piece than it has matches. The three misses are:
		// tap 1 before 5, tap 1 again before the 2.1 s wait, and tap 3 before the 1.5 s wait.
		Assert.Equal(3, Output.Split("hit nothing").Length - 1);
		Assert.False(Find("Mixing/Milk").activeSelf);
		Run("wait 1.5", "tap Mixing/3");
		Assert.True(Find("Mixing/MilkAnim").activeSelf);
	}

	[Fact]
	public void BlenderMixesAfterFiveSeconds() {
		Mix();
		// "enter" reports the bowl's collider entering the machine's trigger. At 4.9 s the
		// animation is still running, and the extra 0.1 s then reaches the 5 s mark.
		Run("enter Mixing/Machine Mixing/Bowl/col", "wait 4.9");
		Assert.True(Find("Mixing/Machine").GetComponent<UISpriteAnimation>().enabled);
		Assert.False(Find("Mixing/Next").activeSelf);
		Run("wait 0.1");
		Assert.True(Find("Mixing/Next").activeSelf);
		Assert.False(Find("Mixing/Bowl").activeSelf);
		Assert.Equal("Mixture/6", TextureOf("Mixing/MachineMenu").name);
		Assert.Contains("sound: Machine stops", Output);
	}

	[Fact]
	public void BlenderStartsOnlyForTheBowlAndStopsWhenItLeaves() {
		Mix();
		// A collider other than the bowl entering the machine must not start it.
		Run("enter Mixing/Machine Mixing/6");
		Assert.DoesNotContain("sound: Machine plays", Output);
		Run("enter Mixing/Machine Mixing/Bowl/col", "exit Mixing/Machine Mixing/Bowl/col");
		Assert.Contains("sound: Machine stops", Output);
		Assert.False(Find("Mixing/Machine").GetComponent<UISpriteAnimation>().enabled);
	}

	[Fact]
	public void FreeMouldShapesTheCake() {
		// ShowNextBtn is sent by hand here, which is what shows the Next button and disables
		// scrolling.
		Run("open Moulding", "tap Moulding/Moulds/2", "send Moulding/Moulds/2 ShowNextBtn");
		Assert.Equal(2, MouldingScreen.shapeNum);
		Assert.Equal("Baking/2", TextureOf("Moulding/Shape").name);
		Assert.True(Find("Moulding/Cake2").activeSelf);
		Assert.True(Find("Moulding/Next").activeSelf);
		Assert.False(Find("Moulding/Moulds").GetComponent<UIScrollView>().enabled);
	}

	[Fact]
	public void PlayScreenShowsTheMouldsCake() {
		Run("open Moulding", "tap Moulding/Moulds/2", "open Play");
		Assert.True(Find("Play/Cake2").activeSelf);
		Assert.False(Find("Play/Cake1").activeSelf);
		Assert.False(Find("Moulding").activeSelf);
	}

	[Fact]
	public void PlayMenuOpensItsBars() {
		Run("open Moulding", "tap Moulding/Moulds/1", "open Play", "tap Play/sauce", "tap Play/ice", "tap Play/candle", "tap Play/topping");
		foreach(string bar in new[] { "SauceBar", "IcingBar", "CandleBar", "ToppingBar" }) {
			Assert.True(Find("Play/" + bar).activeSelf, bar);
		}
	}

	[Fact]
	public void ThreeSaucesLayerTheCakeAndBringTheIcingButton() {
		Sauces();
		for(int i = 1; i <= 3; i++) {
			Assert.Equal("Sauces/1/" + i, TextureOf("Play/Cake1/Sauce" + i).name);
		}
		Assert.True(Find("Play/Cake1/Layer2").activeSelf);
		Assert.True(Find("Play/NextIcing").activeSelf);
	}

	[Fact]
	public void SauceBarOpensOnlyThreeTimes() {
		Sauces();
		Run("tap Play/sauce");
		Assert.False(Find("Play/SauceBar").activeSelf);
	}

	[Theory]
	[InlineData("ice", "IcingBar", "IcingBar/2", "Icing", "Play/Icing/2")]
	[InlineData("candle", "CandleBar", "CandleBar/3", "Candle", "Play/Candles/3")]
	[InlineData("topping", "ToppingBar", "ToppingBar/Grid/7", "Topping", "Play/Toppings/7")]
	public void DecorationIsCopiedOntoTheCakeWithSparkles(string menu, string bar, string item, string decor, string texture) {
		// The copy is found by the "(Clone)" suffix that Unity adds to instantiated objects. Its
		// width must match its texture's own width, and the three particle and sound lines must
		// appear consecutively in this order.
		Run("open Moulding", "tap Moulding/Moulds/1", "open Play", "tap Play/" + menu, "tap Play/" + item);
		UITexture copy = Find("Play/Decor/" + decor + "(Clone)").GetComponent<UITexture>();
		Assert.Equal(texture, copy.mainTexture.name);
		Assert.Equal(1, copy.alpha);
		Assert.Equal(copy.mainTexture.width, copy.width);
		Assert.False(Find("Play/" + bar).activeSelf);
		Assert.Contains("particles: Particles on\nsound: Particles plays\nparticles: Particles off", Output);
	}

	[Fact]
	public void ParticlesAreDrawnAboveTheUI() {
		Run("open Play");
		// 3100 is above Unity's transparent queue of 3000, so the particles render after the UI.
		Assert.Equal(3100, Find("Play/Sparkles/Particles").GetComponent<Renderer>().sharedMaterial.renderQueue);
	}

	[Theory]
	[InlineData("open Moulding", "Moulding/Moulds/3", "Moulding/Moulds", "moulds")]
	[InlineData("tap Play/sauce", "Play/SauceBar/4", "Play/SauceBar", "sauces")]
	[InlineData("tap Play/ice", "Play/IcingBar/5", "Play/IcingBar", "icings")]
	[InlineData("tap Play/candle", "Play/CandleBar/6", "Play/CandleBar", "candles")]
	[InlineData("tap Play/topping", "Play/ToppingBar/Grid/11", "Play/ToppingBar", "toppings")]
	public void LockedItemAsksForItsPurchaseOnly(string open, string item, string bar, string product) {
		// Tapping the locked item must only report a failed purchase. The bar stays open, shapeNum
		// stays at the 1 chosen earlier, and no particles are logged.
		Run("open Moulding", "tap Moulding/Moulds/1", "open Play", open, "tap " + item);
		Assert.Contains("purchaseFailedEvent: com.king.cake.factory." + product + "\nalert: King Cake Factory: Purchase Failed [Ok]", Output);
		Assert.True(Find(bar).activeSelf);
		Assert.Equal(1, MouldingScreen.shapeNum);
		Assert.DoesNotContain("particles:", Output);
	}

	[Fact]
	public void StorePurchaseIsAnsweredUnpaid() {
		// Without a paid response, a Store purchase ends in the failed event, and the flag and
		// lock stay as they were.
		Run("send Store PurchaseMoulds");
		Assert.Contains("purchaseFailedEvent: com.king.cake.factory.moulds\nalert: King Cake Factory: Purchase Failed [Ok]", Output);
		Assert.False(GameIDs.Instance.Moulds);
		Assert.True(Find("Moulding/Moulds/3/Lock").activeSelf);
	}

	[Fact]
	public void RestorePurchases() {
		Run("send Store RestorePurchases");
		Assert.Contains("alert: King Cake Factory: Restore Purchase Successfull [Ok]", Output);
	}

	[Theory]
	[InlineData("moulds", "Moulds", "Moulding/Moulds/4/Lock")]
	[InlineData("sauces", "Sauces", "Play/SauceBar/4/Lock")]
	[InlineData("icings", "Icings", "Play/IcingBar/5/Lock")]
	[InlineData("candles", "Candles", "Play/CandleBar/6/Lock")]
	[InlineData("toppings", "Toppings", "Play/ToppingBar/Grid/11/Lock")]
	[InlineData("adfree", "AdsFree", null)]
	public void PurchaseUnlocksItsItemsAndDisablesItsButton(string product, string button, string locked) {
		// Calls the store's success callback directly, as if the payment had gone through.
		IABAndroidManager.purchaseSucceeded("com.king.cake.factory." + product);
		Assert.False(Find("Store/" + button).collider.enabled);
		// Checks that no other store button was disabled along with this one.
		Assert.Single(StoreButtons, b => !Find("Store/" + b).collider.enabled);
		if(locked != null) {
			Assert.False(Find(locked).activeSelf);
		}
		Assert.Contains("Purchase Successfull [Ok]", Output);
	}

	[Fact]
	public void EverythingDisablesEveryButtonAndUnlocksAll() {
		IABAndroidManager.purchaseSucceeded("com.king.cake.factory.everything");
		Assert.All(StoreButtons, b => Assert.False(Find("Store/" + b).collider.enabled));
		// Mould 4 and icing 5 are locked items in the other tests, so using them here proves the
		// "everything" unlock.
		Run("open Moulding", "tap Moulding/Moulds/4", "open Play", "tap Play/ice", "tap Play/IcingBar/5");
		Assert.Equal(4, MouldingScreen.shapeNum);
		Assert.Equal("Play/Icing/5", TextureOf("Play/Decor/Icing(Clone)").name);
	}

	[Fact]
	public void CancelledPurchaseAndFailedRestoreShowTheirAlerts() {
		IABAndroidManager.purchaseCancelled("com.king.cake.factory.moulds");
		IABAndroidManager.transactionRestoreFailed("offline");
		Assert.Contains("alert: King Cake Factory: Purchase Cancelled [Ok]", Output);
		Assert.Contains("alert: King Cake Factory: Restore Purchase Failed [Ok]", Output);
		Assert.False(GameIDs.Instance.Moulds);
	}

	[Theory]
	[InlineData("Yes", false)]
	[InlineData("No", true)]
	public void BackKeyAsksBeforeQuitting(string answer, bool playing) {
		Run("key escape");
		Assert.Contains("[Yes] [No]", Output);
		Run("answer " + answer);
		// Answering No keeps the application playing, while Yes quits it.
		Assert.Equal(playing, Application.isPlaying);
	}

	static void ShowEachAd() {
		// The dialog ad is addressed by the name of its instance's object.
		Run("send Ads ShowBannerAd", "send Ads applovinShowInterstitial", "send Ads ShowFullScreenAd", "send " + DialogAd.instance.name + " ShowDialogAd");
	}

	[Fact]
	public void EachAdShows() {
		ShowEachAd();
		Run("send Ads ShowMoreGames");
		foreach(string shown in new[] { "admob: banner shown", "admob: interstitial shown", "applovin: interstitial shown", "chartboost: interstitial shown",
			"revmob: popup shown", "analytics: dialog ad served", "analytics: more games", "chartboost: more apps shown" }) {
			Assert.Contains(shown, Output);
		}
	}

	[Fact]
	public void NoAdShowsOnceAdsFreeIsBought() {
		IABAndroidManager.purchaseSucceeded("com.king.cake.factory.adfree");
		// The next screen loads with the purchase made.
		Engine.Clear();
		World.Build();
		ShowEachAd();
		Run("send Ads HideBannerAd");
		// A load event from the ad network still reaches the banner script.
		AdMobPlugin plugin = Find("Ads").GetComponent<AdMobPlugin>();
		// Creating a banner and requesting an ad imitates a network load event arriving after the
		// purchase.
		plugin.CreateBanner(GameIDs.ADMOB_APP_ID_ANDROID, AdMobPlugin.AdSize.Banner, false, GameIDs.ADMOB_APP_ID_ANDROID, false);
		plugin.RequestAd();
		// Every ad line logged in EachAdShows contains " shown", so one check covers all of them.
		Assert.DoesNotContain(" shown", Output);
		Assert.DoesNotContain("Exception", Output);
	}
}
