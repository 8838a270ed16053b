/*
 * Lets the player pick one of four cake moulds: moulds 1 and 2 are always available, and 3 and 4
 * only while GameIDs.Instance.Moulds is true. A pick stops the bowl's scale tween, shows mix,
 * disables the scroll view, loads the matching Baking texture into shape, shows the matching cake
 * and plays txt's alpha tween forward. Any other click requests a package from Store.Instance.
 */
using UnityEngine;

public class MouldingScreen : MonoBehaviour {

	public GameObject mix;
	public GameObject scrollView;
	public GameObject next;
	public UITexture shape;
	public GameObject cake1;
	public GameObject cake2;
	public GameObject cake3;
	public GameObject cake4;

	/// <summary>
	/// Static, so it outlives this screen; PlayScreen's Start activates cakes[shapeNum-1], so a
	/// pick must come first, and picking "3" shows cakes[2].
	/// </summary>
	public static int shapeNum;

	public GameObject txt;
	public GameObject bowl;

	void OnClick(){
		if (transform.name == "1") {

			bowl.GetComponent<TweenScale>().enabled = false;
			shapeNum = 1;
			mix.SetActive(true);
			scrollView.GetComponent<UIScrollView>().enabled = false;
			shape.mainTexture = Resources.Load("Baking/1") as Texture;
			shape.MakePixelPerfect();
			cake1.SetActive(true);
			txt.GetComponent<TweenAlpha>().PlayForward();
		}
		else if (transform.name == "2") {
			bowl.GetComponent<TweenScale>().enabled = false;
			shapeNum = 2;		
			mix.SetActive(true);
			scrollView.GetComponent<UIScrollView>().enabled = false;
			shape.mainTexture = Resources.Load("Baking/2") as Texture;
			shape.MakePixelPerfect();
			cake2.SetActive(true);
			txt.GetComponent<TweenAlpha>().PlayForward();
		}
		else if (transform.name == "3" && GameIDs.Instance.Moulds) {
			bowl.GetComponent<TweenScale>().enabled = false;
			shapeNum = 3;		
			mix.SetActive(true);
			scrollView.GetComponent<UIScrollView>().enabled = false;
			shape.mainTexture = Resources.Load("Baking/3") as Texture;
			shape.MakePixelPerfect();
			cake3.SetActive(true);
			txt.GetComponent<TweenAlpha>().PlayForward();
		}
		else if (transform.name == "4" && GameIDs.Instance.Moulds) {
			bowl.GetComponent<TweenScale>().enabled = false;
			shapeNum = 4;
			mix.SetActive(true);
			scrollView.GetComponent<UIScrollView>().enabled = false;
			shape.mainTexture = Resources.Load("Baking/4") as Texture;
			shape.MakePixelPerfect();
			cake4.SetActive(true);
			txt.GetComponent<TweenAlpha>().PlayForward();
		}
		else{
			// Also reached by any button name outside 1 to 4.
			Store.Instance.RequestPackage("com.king.cake.factory.moulds");
		}


	}
	public void ShowNextBtn(){
		next.SetActive(true);
	}
}
