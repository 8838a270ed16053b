/*
 * Applies the icing whose number is the button's name: icings up to 4 always, higher ones only
 * while GameIDs.Instance.Icing is true, and otherwise it requests a package from Store.Instance.
 * Applying hides the button's parent, sets the icing texture on iceTxt and on a new copy under the
 * same parent, and plays sparkles.
 */
using UnityEngine;

public class SelectIcing : MonoBehaviour {
	 
	public UITexture iceTxt;
	UITexture txt;
	int number;

	void OnClick(){
		number = int.Parse(transform.name);
		// Names of 0 or negative numbers also pass this check.
		if(number <= 4){
		transform.parent.gameObject.SetActive(false);
		iceTxt.mainTexture = Resources.Load("Play/Icing/"+transform.name) as Texture;
		iceTxt.MakePixelPerfect();
	
			txt = Instantiate(iceTxt,iceTxt.transform.localPosition,Quaternion.identity) as UITexture;
			txt.mainTexture = Resources.Load("Play/Icing/"+transform.name) as Texture;
			txt.MakePixelPerfect();
			txt.alpha = 1;
			txt.transform.parent = iceTxt.transform.parent;
			txt.transform.localScale = new Vector3(1,1,1);
			// A zero local position stacks every copy at the parent's origin.
			txt.transform.localPosition = new Vector3(0,0,0);
			ShowSparkles.instance.ShowParticles();
		}else if(number > 4 && GameIDs.Instance.Icing){
		
			transform.parent.gameObject.SetActive(false);
			iceTxt.mainTexture = Resources.Load("Play/Icing/"+transform.name) as Texture;
			iceTxt.MakePixelPerfect();
			
			txt = Instantiate(iceTxt,iceTxt.transform.localPosition,Quaternion.identity) as UITexture;
			txt.mainTexture = Resources.Load("Play/Icing/"+transform.name) as Texture;
			txt.MakePixelPerfect();
			txt.alpha = 1;
			txt.transform.parent = iceTxt.transform.parent;
			txt.transform.localScale = new Vector3(1,1,1);
			txt.transform.localPosition = new Vector3(0,0,0);
			ShowSparkles.instance.ShowParticles();

		}else{
			Store.Instance.RequestPackage("com.king.cake.factory.icings");
		}
	}
}
