/*
 * Runs once from Start, one second after the first activation: it plays a sound and flashes four
 * sprites 0.1 s apart, with sp1 at 1 s, sp2 at 1.1, sp3 at 1.2 and sp4 at 1.3, all hidden at 1.4
 * s.
 */
using UnityEngine;

public class SugerAnim : MonoBehaviour {

	public GameObject sp1;
	public GameObject sp2;
	public GameObject sp3;
	public GameObject sp4;
	
	void Start(){
		Invoke("ShowFirstSp1",1);
	
	}
	void ShowFirstSp1(){
		
		transform.audio.Play();
		
		sp1.SetActive(true);
		Invoke("ShowFirstSp2",0.1f);
	}
	void ShowFirstSp2(){
		sp1.SetActive(false);
		sp2.SetActive(true);
		Invoke("ShowFirstSp3",0.1f);
	}
	void ShowFirstSp3(){
		sp2.SetActive(false);
		sp3.SetActive(true);
		Invoke("ShowFirstSp4",0.1f);
	}
	void ShowFirstSp4(){
		sp3.SetActive(false);
		sp4.SetActive(true);
		Invoke("DisableSp4",0.1f);
	}
	void DisableSp4(){
		sp4.SetActive(false);
	}
}
