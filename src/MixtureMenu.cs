/*
 * Drives the mixing step as a fixed click order across the buttons in objects; each button carries
 * this script and branches on its own name. Start leaves only button "5" clickable. Each click
 * hides that button's arrow and shows an ingredient animation. A delayed callback then hides the
 * animation, shows the ingredient and the next arrow, usually swaps the clicked button's texture,
 * and enables only the next button's collider. The order is 5, 1, 3, 4, 2, 2, 6, and clicking "6"
 * shows the machine.
 */
using UnityEngine;

public class MixtureMenu : MonoBehaviour {

	public GameObject salt;
	public GameObject egg1;
	public GameObject egg2;
	public GameObject milk;
	public GameObject flour;
	public GameObject suger;

	public GameObject milkAnim;
	public GameObject sugerAnim;
	public GameObject eggAnim;
	public GameObject flourAnim;
	public GameObject saltAnim;

	public GameObject machine;

	public GameObject[] objects;
	public GameObject[] arrow;
	/// <summary>
	/// Set by the first egg callback on this button's instance, so the second click on "2" takes
	/// the else branch and ends the egg step.
	/// </summary>
	bool eggFlag;

	// Use this for initialization
	void Start () {
		// Setting both ends of the tween's x to the current x stops the tween from moving the
		// arrow sideways.
		arrow[0].GetComponent<TweenPosition>().from.x = arrow[0].transform.localPosition.x;
		arrow[0].GetComponent<TweenPosition>().to.x = arrow[0].transform.localPosition.x;
		foreach (GameObject obj in objects) {
			if(obj.name == "5"){
				obj.collider.enabled = true;
			}
			else{	
				obj.collider.enabled = false;
			}
		}
	}
	void OnClick(){
		if (transform.name == "1") {
			arrow[1].SetActive(false);
			sugerAnim.SetActive (true);
			Invoke ("DisableSugerAnim", 1.4f);
			// Only the sugar click disables every collider at once; the other clicks leave
			// colliders as they are until their callback runs.
			foreach (GameObject obj in objects) {
				obj.collider.enabled = false;
			}

		}
		if (transform.name == "2") {
			arrow[4].SetActive(false);
			eggAnim.SetActive (true);
			// One second lets EggAnim's sequence, which ends 0.9 s after enabling, finish before
			// DisableEggAnim1 hides it.
			Invoke ("DisableEggAnim1", 1);
		}
		if (transform.name == "4") {
			arrow[3].SetActive(false);
			saltAnim.SetActive (true);
			Invoke ("DisableSaltAnim", 6);
		}
		if (transform.name == "3") {
			arrow[2].SetActive(false);
			milkAnim.SetActive (true);
			Invoke ("DisableMilkAnim", 1.8f);
		}
		if (transform.name == "5") {
			flourAnim.SetActive (true);
			arrow[0].SetActive(false);
			Invoke ("DisableFlourAnim", 2);
		}
		if(transform.name == "6"){
			arrow[5].SetActive(false);
			machine.SetActive(true);
		}

	}
	void DisableSugerAnim(){
		arrow[2].SetActive(true);
		// Resources.Load returns null for a missing asset, and the cast then leaves the texture
		// null.
		transform.GetComponent<UITexture> ().mainTexture = Resources.Load ("Mixture/2") as Texture;
		sugerAnim.SetActive (false);
		suger.SetActive (true);

		foreach (GameObject obj in objects) {
			if(obj.name == "3"){
				obj.collider.enabled = true;
			}
			else{	
				obj.collider.enabled = false;
			}
		}
	}
	void DisableSaltAnim(){
		arrow[4].SetActive(true);
		arrow[4].GetComponent<TweenPosition>().from.x = arrow[4].transform.localPosition.x;
		arrow[4].GetComponent<TweenPosition>().to.x = arrow[4].transform.localPosition.x;
		transform.GetComponent<UITexture> ().mainTexture = Resources.Load ("Mixture/4") as Texture;
		saltAnim.SetActive (false);
		salt.SetActive (true);
		
		foreach (GameObject obj in objects) {
			if(obj.name == "2"){
				obj.collider.enabled = true;
			}
			else{	
				obj.collider.enabled = false;
			}
		}
	}
	void DisableEggAnim1(){
		eggAnim.SetActive (false);
		// First egg: shows arrow[4] again and keeps "2" clickable so a second egg can be added,
		// without changing the texture.
		if(!eggFlag){
			arrow[4].SetActive(true);
			arrow[4].GetComponent<TweenPosition>().from.x = arrow[4].transform.localPosition.x;
			arrow[4].GetComponent<TweenPosition>().to.x = arrow[4].transform.localPosition.x;
		
			egg1.SetActive (true);
		
			foreach (GameObject obj in objects) {
				if(obj.name == "2"){
					obj.collider.enabled = true;
				}
				else{	
					obj.collider.enabled = false;
				}
			}
			eggFlag = true;
		}	
		else
		{
			// Second egg: shows arrow[5] at button "6", loads Mixture/5 and leaves only "6"
			// clickable.
			arrow[5].SetActive(true);
			arrow[5].GetComponent<TweenPosition>().from.x = arrow[5].transform.localPosition.x;
			arrow[5].GetComponent<TweenPosition>().to.x = arrow[5].transform.localPosition.x;
			egg2.SetActive(true);
			transform.GetComponent<UITexture> ().mainTexture = Resources.Load ("Mixture/5") as Texture;
			
			foreach (GameObject obj in objects) {
				if(obj.name == "6"){
					obj.collider.enabled = true;
				}
				else{	
					obj.collider.enabled = false;
				}
			}
		}
	}
	void DisableMilkAnim(){
		arrow[3].SetActive(true);
		arrow[3].GetComponent<TweenPosition>().from.x = arrow[3].transform.localPosition.x;
		arrow[3].GetComponent<TweenPosition>().to.x = arrow[3].transform.localPosition.x;
		transform.GetComponent<UITexture> ().mainTexture = Resources.Load ("Mixture/3") as Texture;
		milkAnim.SetActive (false);
		milk.SetActive (true);
	
		foreach (GameObject obj in objects) {
			if(obj.name == "4"){
				obj.collider.enabled = true;
			}
			else{	
				obj.collider.enabled = false;
			}
		}
	}
	void DisableFlourAnim(){
		arrow[1].SetActive(true);
		arrow[1].GetComponent<TweenPosition>().from.x = arrow[1].transform.localPosition.x;
		arrow[1].GetComponent<TweenPosition>().to.x = arrow[1].transform.localPosition.x;
		transform.GetComponent<UITexture> ().mainTexture = Resources.Load ("Mixture/1") as Texture;
		// Only the flour step resizes the widget to the texture's native pixel size.
		transform.GetComponent<UITexture> ().MakePixelPerfect();
		flour.SetActive (true);
		flourAnim.SetActive (false);
		foreach (GameObject obj in objects) {
			if(obj.name == "1"){
				obj.collider.enabled = true;
			}
			else{	
				obj.collider.enabled = false;
			}
		}
	}

}
