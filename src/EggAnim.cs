/*
 * Each time the object is enabled, plays a sound and flashes four sprites in turn: sp1 at 0.1 s,
 * sp2 at 0.3, sp3 at 0.5 and sp4 at 0.7, with all hidden by 0.9 s.
 */
using UnityEngine;

public class EggAnim : MonoBehaviour {

	public GameObject sp1;
	public GameObject sp2;
	public GameObject sp3;
	public GameObject sp4;

	void OnEnable(){
		Invoke("ShowFirstSp1",0.1f);

	}
	void ShowFirstSp1(){
		
		transform.audio.Play();
		
		sp1.SetActive(true);
		Invoke("ShowFirstSp2",0.2f);
	}
	void ShowFirstSp2(){
		sp1.SetActive(false);
		sp2.SetActive(true);
		Invoke("ShowFirstSp3",0.2f);
	}
	void ShowFirstSp3(){
		sp2.SetActive(false);
		sp3.SetActive(true);
		Invoke("ShowFirstSp4",0.2f);
	}
	void ShowFirstSp4(){
		sp3.SetActive(false);
		sp4.SetActive(true);
		Invoke("DisableSp4",0.2f);
	}
	void DisableSp4(){
		sp4.SetActive(false);
	}
}
