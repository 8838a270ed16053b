/*
 * Runs once from Start, so later activations do not replay it: it plays a sound and flashes three
 * sprites in turn, with sp1 at 1 s, sp2 at 1.3 and sp3 at 1.6, all hidden at 2.0 s.
 */
using UnityEngine;

public class FlourAnimation : MonoBehaviour {

	public GameObject sp1;
	public GameObject sp2;
	public GameObject sp3;

	void Start(){
		Invoke("ShowFirstSp1",1);

	}
	void ShowFirstSp1(){
		
		transform.audio.Play();
		
		sp1.SetActive(true);
		Invoke("ShowFirstSp2",0.3f);
	}
	void ShowFirstSp2(){
		sp1.SetActive(false);
		sp2.SetActive(true);
		Invoke("ShowFirstSp3",0.3f);
	}
	void ShowFirstSp3(){
		sp2.SetActive(false);
		sp3.SetActive(true);
		Invoke("DisableSp3",0.4f);
	}
	void DisableSp3(){
		sp3.SetActive(false);
	}
}
