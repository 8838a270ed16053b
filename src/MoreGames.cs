/*
 * Keeps a scene-surviving static instance. Awake initialises the shared ChartBoostCustom singleton
 * and caches its more-apps page. ShowMoreGames logs, calls GA.Instance.GAEventMoreGames and shows
 * that page.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour {
	
	private ChartBoostCustom instance;
	public static MoreGames moreGamesInstance;
	
	void Awake () {
		moreGamesInstance =  this;
		DontDestroyOnLoad(this);
		instance = ChartBoostCustom.Instance;
		instance.Init();
		instance.CacheMoreApps();
	}
	
	// Use this for initialization
	void Start () {
	}
	
	public void ShowMoreGames() {
		Debug.Log("More Games Button Clicked");
		GA.Instance.GAEventMoreGames();
		instance.ShowMoreApps();
	}
}
