/*
 * Plays a blender step when a collider named "col" enters the trigger: sound, vibration and sprite
 * animation run, and five seconds later ShowNextBtn shows the next button, swaps the machine menu
 * texture and hides the parent of the entering object.
 */
using UnityEngine;

public class BlenderController : MonoBehaviour {

	public GameObject nextBtn;
	Collider collider1;
	public GameObject machineMenu;

	void OnTriggerEnter(Collider col){

		if(col.name == "col"){
		
			transform.audio.Play();
			Handheld.Vibrate();
			collider1 = col;

			transform.GetComponent<UISprite>().alpha = 1;
			transform.GetComponent<UISpriteAnimation>().enabled = true;

			// Leaving the trigger does not cancel this call, so it still runs five seconds after
			// entry.
			Invoke("ShowNextBtn",5);

		}

	}

	void OnTriggerExit(Collider col){

		if(col.name == "col"){
		
			transform.audio.Stop();
			transform.GetComponent<UISpriteAnimation>().enabled = false;

		}

	}


	void ShowNextBtn(){

		transform.audio.Stop();

		nextBtn.SetActive(true);
		transform.GetComponent<UISpriteAnimation>().enabled = false;

		machineMenu.GetComponent<UITexture>().mainTexture = Resources.Load("Mixture/6") as Texture;
	
		collider1.transform.parent.gameObject.SetActive(false);
	}

}
