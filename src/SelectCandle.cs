/*
 * Applies the candle whose number is the button's name: candles up to 5 always, higher ones only
 * while GameIDs.Instance.Candle is true, and otherwise it requests a package from Store.Instance.
 * Applying hides the button's parent, sets the candle texture on candleTxt and on a new copy
 * placed under the same parent, and plays sparkles.
 */
using UnityEngine;

public class SelectCandle : MonoBehaviour {

	public UITexture candleTxt;
	UITexture txt;
	int number;

	void OnClick(){
		// int.Parse throws FormatException for a name that is not an integer.
		number = int.Parse(transform.name);
		if (number <= 5) {
		
			transform.parent.gameObject.SetActive(false);
			candleTxt.mainTexture = Resources.Load("Play/Candles/"+transform.name) as Texture;
			candleTxt.MakePixelPerfect();

			txt = Instantiate(candleTxt,candleTxt.transform.localPosition,Quaternion.identity) as UITexture;
			txt.mainTexture = Resources.Load("Play/Candles/"+transform.name) as Texture;
			txt.MakePixelPerfect();
			txt.alpha = 1;
			txt.transform.parent = candleTxt.transform.parent;
			txt.transform.localScale = new Vector3(1,1,1);
			// Moves the copy to its parent's origin, replacing the position passed to Instantiate.
			txt.transform.localPosition = new Vector3(0,0,0);

			ShowSparkles.instance.ShowParticles();

		}else if(number > 5 && GameIDs.Instance.Candle){
			transform.parent.gameObject.SetActive(false);
			candleTxt.mainTexture = Resources.Load("Play/Candles/"+transform.name) as Texture;
			candleTxt.MakePixelPerfect();

			txt = Instantiate(candleTxt,candleTxt.transform.localPosition,Quaternion.identity) as UITexture;
			txt.mainTexture = Resources.Load("Play/Candles/"+transform.name) as Texture;
			txt.MakePixelPerfect();
			txt.alpha = 1;
			txt.transform.parent = candleTxt.transform.parent;
			txt.transform.localScale = new Vector3(1,1,1);
			txt.transform.localPosition = new Vector3(0,0,0);
			
			ShowSparkles.instance.ShowParticles();

		}else{
			
			Store.Instance.RequestPackage("com.king.cake.factory.candles");

		}
	}
}
