/*
 * On a click, parses the button's name as a topping number. Numbers up to 10 are free, higher ones
 * need GameIDs.Instance.Topping, and a locked choice requests the toppings package. An accepted
 * choice closes the picker two parents up, retextures topTxt and clones it as a new layer under
 * the same parent, then triggers the shared sparkle effect.
 */
using UnityEngine;

public class SelectToppings : MonoBehaviour {
	
	public UITexture topTxt;
	
	UITexture txt;
	int number;
	
	void OnClick(){
		number = int.Parse(gameObject.name);
		if(number <= 10) {
			gameObject.transform.parent.parent.gameObject.SetActive(false);
			topTxt.mainTexture = Resources.Load("Play/Toppings/"+gameObject.name) as Texture;
			topTxt.MakePixelPerfect();
		
			// topTxt serves as a template. Each pick adds one more clone at the parent's origin,
			// so repeated choices stack layers instead of replacing one.
			txt = Instantiate(topTxt,topTxt.transform.localPosition,Quaternion.identity) as UITexture;
			txt.mainTexture = Resources.Load("Play/Toppings/"+gameObject.name) as Texture;
			txt.MakePixelPerfect();
			txt.alpha = 1f;
			txt.transform.parent = topTxt.transform.parent;
			txt.transform.localScale = new Vector3(1f,1f,1f);
			txt.transform.localPosition = new Vector3(0f,0f,0f);
			ShowSparkles.instance.ShowParticles();
		} else if(number >10 && GameIDs.Instance.Topping){
			gameObject.transform.parent.parent.gameObject.SetActive(false);
			topTxt.mainTexture = Resources.Load("Play/Toppings/"+gameObject.name) as Texture;
			topTxt.MakePixelPerfect();
		
			txt = Instantiate(topTxt,topTxt.transform.localPosition,Quaternion.identity) as UITexture;
			txt.mainTexture = Resources.Load("Play/Toppings/"+gameObject.name) as Texture;
			txt.MakePixelPerfect();
			txt.alpha = 1f;
			txt.transform.parent = topTxt.transform.parent;
			txt.transform.localScale = new Vector3(1f,1f,1f);
			txt.transform.localPosition = new Vector3(0f,0f,0f);
			ShowSparkles.instance.ShowParticles();
		} else {
			Store.Instance.RequestPackage("com.king.cake.factory.toppings");
		}			
	}
}
