/*
 * Each button opens the tool bar matching its own name; sauce opens its bar only on the first
 * three clicks.
 */
using UnityEngine;

public class PlayMenuController : MonoBehaviour {

	public GameObject sauceBar;
	public GameObject candleBar;
	public GameObject icingBar;
	public GameObject toppingsBar;
	/// <summary>
	/// Static, so every instance shares one count.
	/// </summary>
	public static int sauceCount = 0;
	void OnClick(){
		if (transform.name == "sauce") {
			sauceCount++;
			if(sauceCount < 4){
				sauceBar.SetActive(true);
			}
		}
		if (transform.name == "ice") {
			icingBar.SetActive(true);
		}
		if (transform.name == "candle") {
			candleBar.SetActive(true);
		}
		if (transform.name == "topping") {
			toppingsBar.SetActive(true);
		}
	}
}
