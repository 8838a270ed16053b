// The engine's part for the game: builds its screens as the scenes would, then plays typed commands, a frame each.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Build must run once before any Run; both address objects by slash paths from a root, and Find
/// throws for a missing one, so a bad path ends only that command, whose message Program prints.
/// </summary>
public static class World {
	/// <summary>
	/// One frame of game time in seconds; wait converts seconds at 30 frames each, so wait 0.5
	/// steps 15 frames.
	/// </summary>
	public const float Frame = 1 / 30f;
	/// <summary>
	/// The screen roots that open switches between: the named one is shown and the other two
	/// hidden.
	/// </summary>
	static readonly string[] Screens = { "Mixing", "Moulding", "Play" };

	/// <summary>
	/// Engine.Find ignores active state, so unlike GameObject.Find this reaches hidden objects too,
	/// and it throws instead of returning null.
	/// </summary>
	static GameObject Find(string path) {
		GameObject g = Engine.Find(path);
		if(g == null) {
			throw new ArgumentException("no object " + path);
		}
		return g;
	}

	/// <summary>
	/// The part after the last slash names the object, and the part before it must already exist as
	/// its parent: Mixing/Bowl/col is named col under Mixing/Bowl, while a path with no slash
	/// (slash is -1) stays a root.
	/// </summary>
	static GameObject Make(string path, bool shown = true) {
		int slash = path.LastIndexOf('/');
		GameObject g = new GameObject(path.Substring(slash + 1));
		if(slash > 0) {
			g.transform.parent = Find(path.Substring(0, slash)).transform;
		}
		// Set only after parenting, so the object's scripts see the state of the hierarchy it ends
		// up in.
		g.SetActive(shown);
		return g;
	}

	// Makes path with {0} as 1 to count.
	static GameObject[] Make(string path, int count, bool shown = true) {
		// Mixing/{0} with count 6 makes Mixing/1 to Mixing/6 in that order, so index i holds
		// number i + 1.
		return Enumerable.Range(1, count).Select(i => Make(string.Format(path, i), shown)).ToArray();
	}

	/// <summary>
	/// The object must already exist; if it is hidden, the new script is awoken and enabled only
	/// once its root is shown.
	/// </summary>
	static T Add<T>(string path) where T : Component {
		return Find(path).AddComponent<T>();
	}

	/// <summary>
	/// tap only reaches an object that has an enabled collider, so every tappable object is made
	/// here.
	/// </summary>
	static GameObject Button(string path) {
		GameObject g = Make(path);
		g.AddComponent<Collider>();
		return g;
	}

	// Every root is built hidden and its scripts wired before the first ones are shown, as a scene loads.
	public static void Build() {
		// All six roots start hidden, so no script gets Awake or OnEnable while its fields are
		// still unset.
		foreach(string root in Screens.Concat(new[] { "Store", "Ads", "Popup" })) {
			Make(root, false);
		}
		// The builders must run in this order: BuildStore looks up Lock objects made by
		// BuildMoulding and BuildPlay, and Find would throw without them.
		BuildMixing();
		BuildMoulding();
		BuildPlay();
		BuildStore();
		Add<AdmobBannerAd>("Ads");
		Add<ApplovinAd>("Ads");
		Add<FullScreenAd>("Ads");
		Add<MoreGames>("Ads");
		DialogAd dialog = Add<DialogAd>("Popup");
		// Moulding and Play stay hidden until an open command; showing a root sends Awake and
		// OnEnable to the scripts beneath it.
		foreach(string root in new[] { "Mixing", "Store", "Ads", "Popup" }) {
			Find(root).SetActive(true);
		}
		// The popup's object has the name that DialogAd gives RevMob, so the popup's answers reach it.
		if(dialog.revmob != null) {
			dialog.name = dialog.revmob.listenerObjectName;
		}
		// This frame gives each script under a shown root its Start and a first Update before any
		// command is read.
		Engine.Step(Frame);
	}

	static void BuildMixing() {
		foreach(string n in new[] { "Flour", "Suger", "Milk", "Salt", "Egg1", "Egg2" }) {
			Make("Mixing/" + n, false);
		}
		// Each count must not exceed the sp fields the script declares, since Animation fills sp1
		// to spN by reflection.
		Animation<FlourAnimation>("FlourAnim", 3);
		Animation<SugerAnim>("SugerAnim", 4);
		Animation<MilkAnim>("MilkAnim", 4);
		Animation<EggAnim>("EggAnim", 4);
		Make("Mixing/SaltAnim", false);
		GameObject[] arrows = new GameObject[6];
		// Six arrows 60 apart, from Arrow0 at x -150 to Arrow5 at x 150, all at y 100; only Arrow0
		// is shown at first.
		for(int i = 0; i < 6; i++) {
			arrows[i] = Make("Mixing/Arrow" + i, i == 0);
			arrows[i].transform.localPosition = new Vector3(60 * i - 150, 100, 0);
			// While enabled, each arrow bobs between y 100 and 120, and the PingPong style never
			// stops by itself.
			TweenPosition tween = arrows[i].AddComponent<TweenPosition>();
			tween.from = arrows[i].transform.localPosition;
			tween.to = new Vector3(tween.from.x, 120, 0);
			tween.style = UITweener.Style.PingPong;
		}
		Make("Mixing/Next", false);
		Make("Mixing/MachineMenu").AddComponent<UITexture>();
		GameObject machine = Make("Mixing/Machine", false);
		machine.AddComponent<AudioSource>();
		// The sprite starts at alpha 0 with its animation disabled, so the machine shows nothing
		// until a script changes them.
		machine.AddComponent<UISprite>().alpha = 0;
		machine.AddComponent<UISpriteAnimation>().enabled = false;
		BlenderController blender = machine.AddComponent<BlenderController>();
		blender.nextBtn = Find("Mixing/Next");
		blender.machineMenu = Find("Mixing/MachineMenu");
		Make("Mixing/Bowl");
		Make("Mixing/Bowl/col").AddComponent<Collider>();
		// Mixing/1 to Mixing/6 are the ingredient buttons; all six menus get the same array of
		// buttons and the same arrows.
		GameObject[] buttons = Make("Mixing/{0}", 6);
		foreach(GameObject b in buttons) {
			b.AddComponent<Collider>();
			b.AddComponent<UITexture>();
			MixtureMenu menu = b.AddComponent<MixtureMenu>();
			menu.salt = Find("Mixing/Salt");
			menu.egg1 = Find("Mixing/Egg1");
			menu.egg2 = Find("Mixing/Egg2");
			menu.milk = Find("Mixing/Milk");
			menu.flour = Find("Mixing/Flour");
			menu.suger = Find("Mixing/Suger");
			menu.milkAnim = Find("Mixing/MilkAnim");
			menu.sugerAnim = Find("Mixing/SugerAnim");
			menu.eggAnim = Find("Mixing/EggAnim");
			menu.flourAnim = Find("Mixing/FlourAnim");
			menu.saltAnim = Find("Mixing/SaltAnim");
			menu.machine = machine;
			menu.objects = buttons;
			menu.arrow = arrows;
		}
	}

	// An ingredient's animation: its sound and hidden frames sp1, sp2 …
	static void Animation<T>(string name, int frames) where T : Component {
		GameObject g = Make("Mixing/" + name, false);
		g.AddComponent<AudioSource>();
		T script = g.AddComponent<T>();
		for(int i = 1; i <= frames; i++) {
			// GetField sees only public fields; a frame count beyond the script's fields gives a
			// null field, and Build stops with an exception.
			typeof(T).GetField("sp" + i).SetValue(script, Make("Mixing/" + name + "/sp" + i, false));
		}
	}

	static void BuildMoulding() {
		Make("Moulding/Moulds").AddComponent<UIScrollView>();
		Make("Moulding/Mix", false);
		Make("Moulding/Next", false);
		Make("Moulding/Shape").AddComponent<UITexture>();
		// Cake1 to Cake4 start hidden, and every mould script gets all four in order.
		GameObject[] cakes = Make("Moulding/Cake{0}", 4, false);
		GameObject text = Make("Moulding/Text");
		// The text starts at alpha 0 with its fade tween disabled.
		text.AddComponent<UISprite>().alpha = 0;
		text.AddComponent<TweenAlpha>().enabled = false;
		TweenScale bowl = Make("Moulding/Bowl").AddComponent<TweenScale>();
		// The bowl pulses between scale 1 and 1.1 in x and y once Moulding is shown, since a tween
		// is enabled when added.
		bowl.from = new Vector3(1, 1, 1);
		bowl.to = new Vector3(1.1f, 1.1f, 1);
		bowl.style = UITweener.Style.PingPong;
		foreach(GameObject b in Make("Moulding/Moulds/{0}", 4)) {
			b.AddComponent<Collider>();
			MouldingScreen mould = b.AddComponent<MouldingScreen>();
			mould.mix = Find("Moulding/Mix");
			mould.scrollView = Find("Moulding/Moulds");
			mould.next = Find("Moulding/Next");
			mould.shape = Find("Moulding/Shape").GetComponent<UITexture>();
			mould.cake1 = cakes[0];
			mould.cake2 = cakes[1];
			mould.cake3 = cakes[2];
			mould.cake4 = cakes[3];
			mould.txt = text;
			mould.bowl = Find("Moulding/Bowl");
		}
		// Moulds 3 and 4 get Lock children, which BuildStore hands to StoreListner.
		Make("Moulding/Moulds/3/Lock");
		Make("Moulding/Moulds/4/Lock");
	}

	static void BuildPlay() {
		GameObject[] cakes = Make("Play/Cake{0}", 4, false);
		GameObject[][] sauces = new GameObject[4][];
		GameObject[][] layers = new GameObject[4][];
		for(int i = 0; i < 4; i++) {
			// sauces[i] and layers[i] belong to Cake i + 1: three textured sauces and two layers,
			// all hidden.
			sauces[i] = Make("Play/Cake" + (i + 1) + "/Sauce{0}", 3, false);
			foreach(GameObject s in sauces[i]) {
				s.AddComponent<UITexture>();
			}
			layers[i] = Make("Play/Cake" + (i + 1) + "/Layer{0}", 2, false);
		}
		Add<PlayScreen>("Play").cakes = cakes;
		foreach(string bar in new[] { "SauceBar", "IcingBar", "CandleBar", "ToppingBar" }) {
			Make("Play/" + bar, false);
		}
		Make("Play/ToppingBar/Grid");
		Make("Play/NextIcing", false);
		// Each of the four tab buttons gets every bar, so its script can reach all of them.
		foreach(string n in new[] { "sauce", "ice", "candle", "topping" }) {
			PlayMenuController menu = Button("Play/" + n).AddComponent<PlayMenuController>();
			menu.sauceBar = Find("Play/SauceBar");
			menu.icingBar = Find("Play/IcingBar");
			menu.candleBar = Find("Play/CandleBar");
			menu.toppingsBar = Find("Play/ToppingBar");
		}
		Make("Play/Decor");
		foreach(string n in new[] { "Icing", "Candle", "Topping" }) {
			// The decor textures start at alpha 0 and are handed to the Select scripts below.
			Make("Play/Decor/" + n).AddComponent<UITexture>().alpha = 0;
		}
		// Each of the four sauce buttons gets every cake's sauces and layers, in cake order.
		foreach(GameObject b in Make("Play/SauceBar/{0}", 4)) {
			b.AddComponent<Collider>();
			SelectSauce sauce = b.AddComponent<SelectSauce>();
			sauce.sauce1 = sauces[0];
			sauce.sauce2 = sauces[1];
			sauce.sauce3 = sauces[2];
			sauce.sauce4 = sauces[3];
			sauce.cake1 = layers[0];
			sauce.cake2 = layers[1];
			sauce.cake3 = layers[2];
			sauce.cake4 = layers[3];
			sauce.nextIcing = Find("Play/NextIcing");
		}
		foreach(GameObject b in Make("Play/IcingBar/{0}", 5)) {
			b.AddComponent<Collider>();
			b.AddComponent<SelectIcing>().iceTxt = Find("Play/Decor/Icing").GetComponent<UITexture>();
		}
		foreach(GameObject b in Make("Play/CandleBar/{0}", 6)) {
			b.AddComponent<Collider>();
			b.AddComponent<SelectCandle>().candleTxt = Find("Play/Decor/Candle").GetComponent<UITexture>();
		}
		// The topping buttons sit one level deeper, under ToppingBar/Grid, numbered 1 to 11.
		foreach(GameObject b in Make("Play/ToppingBar/Grid/{0}", 11)) {
			b.AddComponent<Collider>();
			b.AddComponent<SelectToppings>().topTxt = Find("Play/Decor/Topping").GetComponent<UITexture>();
		}
		// The last button of each bar gets a Lock child; BuildStore looks up exactly these paths.
		foreach(string locked in new[] { "SauceBar/4", "IcingBar/5", "CandleBar/6", "ToppingBar/Grid/11" }) {
			Make("Play/" + locked + "/Lock");
		}
		Make("Play/Sparkles");
		GameObject particles = Make("Play/Sparkles/Particles");
		particles.AddComponent<ParticleEmitter>();
		particles.AddComponent<AudioSource>();
		particles.AddComponent<Renderer>();
		// The material's render queue starts at 3000, which show prints until something changes
		// it.
		particles.AddComponent<SetRenderQueue>().renderQueue = 3100;
		Add<ShowSparkles>("Play/Sparkles").particles = particles;
	}

	static void BuildStore() {
		Add<BuyItems>("Store");
		Add<Store>("Store");
		StoreListner listener = Add<StoreListner>("Store");
		// Each store button gets its collider from Button, and UIImageButton.isEnabled switches
		// that collider.
		listener.mouldsBtn = Button("Store/Moulds").AddComponent<UIImageButton>();
		listener.sauceBtn = Button("Store/Sauces").AddComponent<UIImageButton>();
		listener.icingBtn = Button("Store/Icings").AddComponent<UIImageButton>();
		listener.candleBtn = Button("Store/Candles").AddComponent<UIImageButton>();
		listener.toppingBtn = Button("Store/Toppings").AddComponent<UIImageButton>();
		listener.adsfreesBtn = Button("Store/AdsFree").AddComponent<UIImageButton>();
		listener.allBtn = Button("Store/All").AddComponent<UIImageButton>();
		listener.mouldLocks = new[] { Find("Moulding/Moulds/3/Lock"), Find("Moulding/Moulds/4/Lock") };
		listener.sauceLocks = new[] { Find("Play/SauceBar/4/Lock") };
		listener.icingLocks = new[] { Find("Play/IcingBar/5/Lock") };
		listener.candleLocks = new[] { Find("Play/CandleBar/6/Lock") };
		listener.toppingLocks = new[] { Find("Play/ToppingBar/Grid/11/Lock") };
	}

	// One command: what it does, then a frame (wait: its frames; show: none).
	public static void Run(string line) {
		// Empty entries are dropped, so extra spaces are ignored and a blank line does nothing,
		// not even a frame.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0) {
			return;
		}
		// A command missing its argument, such as open alone, throws IndexOutOfRangeException,
		// which Program prints.
		switch(words[0]) {
		case "open":
			foreach(string screen in Screens) {
				// Only the three screens change; Store, Ads and Popup keep their state, and a
				// hidden screen's scripts get OnDisable.
				Find(screen).SetActive(screen == words[1]);
			}
			break;
		case "tap":
			// GameObject.Find gives null for hidden objects, so a hidden object, or one whose
			// collider is missing or off, prints hit nothing instead of receiving OnClick.
			GameObject touched = GameObject.Find(words[1]);
			if(touched != null && touched.collider != null && touched.collider.enabled) {
				touched.SendMessage("OnClick");
			} else {
				Console.WriteLine("tap: " + words[1] + " hit nothing");
			}
			break;
		case "send":
			// The last word is the method and the words between form the path, so send Mixing/Bowl
			// OnPress sends OnPress to Mixing/Bowl, and a path containing spaces still works.
			Find(string.Join(" ", words, 1, words.Length - 2)).SendMessage(words[words.Length - 1]);
			break;
		case "enter":
		case "exit":
			// The second object's collider is passed as the argument, and it is null if that
			// object has none.
			Find(words[1]).SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find(words[2]).collider);
			break;
		case "key":
			// Only escape is recognised; any other key name presses None.
			Engine.Press(words[1] == "escape" ? KeyCode.Escape : KeyCode.None);
			break;
		case "answer":
			EtceteraAndroidManager.alertButtonClicked(words[1]);
			break;
		case "wait":
			// Seconds become frames at 30 a second, rounded: wait 1 steps 30 frames, wait 0.1
			// steps 3, and zero or less steps none; this case returns, so no extra frame follows.
			for(int i = (int)Math.Round(double.Parse(words[1]) * 30); i > 0; i--) {
				Engine.Step(Frame);
			}
			return;
		case "show":
			// With a path, that subtree is printed whether hidden or not; without one, every root
			// in creation order.
			foreach(Transform t in words.Length > 1 ? new[] { Find(words[1]).transform } : Engine.Roots()) {
				Show(t, "");
			}
			return;
		default:
			Console.WriteLine("unknown command: " + line);
			return;
		}
		// Each other handled command ends with one frame, so Update and any invokes that are due
		// react to it.
		Engine.Step(Frame);
	}

	// A line an object: name, shown or hidden, collider off, texture and size, alpha, render queue.
	static void Show(Transform t, string indent) {
		GameObject g = t.gameObject;
		// The indent grows by two spaces per level, so the output shows the tree's shape.
		string line = indent + g.name + (g.activeSelf ? " shown" : " hidden");
		if(g.collider != null && !g.collider.enabled) {
			line += ", collider off";
		}
		UIWidget widget = g.GetComponent<UIWidget>();
		UITexture texture = widget as UITexture;
		// The size printed is the widget's, which stays 100x100 until MakePixelPerfect copies the
		// texture's.
		if(texture != null && texture.mainTexture != null) {
			line += ", texture " + texture.mainTexture.name + " " + texture.width + "x" + texture.height;
		}
		if(widget != null) {
			line += ", alpha " + widget.alpha;
		}
		Renderer renderer = g.GetComponent<Renderer>();
		if(renderer != null) {
			line += ", render queue " + renderer.sharedMaterial.renderQueue;
		}
		Console.WriteLine(line);
		foreach(Transform child in t) {
			Show(child, indent + "  ");
		}
	}
}
