/*
 * Handles a click on a numbered sauce button, whose object name is parsed as the sauce number.
 * Numbers up to 3 are free, higher ones need GameIDs.Instance.Sauces, and a locked choice requests
 * the sauces package instead. MouldingScreen.shapeNum picks one of four sauce/cake array pairs and
 * the Sauces/<shape>/ resource folder, while PlayMenuController.sauceCount picks the layer slot.
 * An accepted choice hides the picker panel and textures that layer. It then reveals the next cake
 * stage or, after the third layer, nextIcing.
 */
using UnityEngine;

public class SelectSauce : MonoBehaviour {
	/// <summary>
	/// One array per mould shape, indexed by sauceCount - 1; each needs three elements carrying a
	/// UITexture, or the texture assignment throws.
	/// </summary>
	public GameObject[] sauce1;
	public GameObject[] sauce2;
	public GameObject[] sauce3;
	public GameObject[] sauce4;
	/// <summary>
	/// Cake stages per shape; only elements 0 and 1 are read, revealed after layers 1 and 2.
	/// </summary>
	public GameObject[] cake1;
	public GameObject[] cake2;
	public GameObject[] cake3;
	public GameObject[] cake4;
	/// <summary>
	/// Revealed after the third layer of any shape in place of a cake stage.
	/// </summary>
	public GameObject nextIcing;
	
	int number;
	
	void OnClick () {
		// int.Parse throws FormatException unless the name is a plain integer: "4" gives 4,
		// "Sauce4" throws. The same name is reused as the texture file name below.
		number = int.Parse(gameObject.name);
		// These are separate ifs, but shapeNum can equal only one of 1 to 4, so at most one block
		// runs; any other value makes the click do nothing.
		if(MouldingScreen.shapeNum == 1) {
			// Example: number 2 skips the ownership check, while number 5 falls to the next branch
			// and needs Sauces. Zero or negative names also count as free.
			if(number <= 3) {
				gameObject.transform.parent.gameObject.SetActive(false);
				// sauceCount is only read here, so a click fills whichever slot it currently
				// names. Outside 1 to 3 the panel still closes, but no layer appears.
				if(PlayMenuController.sauceCount == 1) {
					sauce1[(PlayMenuController.sauceCount)-1].SetActive(true);
					// Example: shape 1 with button "4" loads Sauces/1/4. If nothing loadable as a
					// Texture is there, the as cast yields null and the layer gets a null texture.
					sauce1[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/1/"+gameObject.name) as Texture;
					cake1[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce1[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce1[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/1/"+gameObject.name) as Texture;
					cake1[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 3) {
					sauce1[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce1[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/1/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}	
			} else if(number > 3 &&  GameIDs.Instance.Sauces){
				gameObject.transform.parent.gameObject.SetActive(false);
				if(PlayMenuController.sauceCount == 1) {
					sauce1[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce1[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/1/"+gameObject.name) as Texture;
					cake1[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce1[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce1[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/1/"+gameObject.name) as Texture;
					cake1[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 3) {
					sauce1[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce1[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/1/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}
			} else {
				// Nothing on screen changes; the sauces flag is set later, when the billing
				// success event reaches StoreListner.
				Store.Instance.RequestPackage("com.king.cake.factory.sauces");
			}
		}
		// Same logic as shape 1, using sauce2, cake2 and the Sauces/2 folder.
		if(MouldingScreen.shapeNum == 2) {
			if(number <= 3) {
				gameObject.transform.parent.gameObject.SetActive(false);
				if(PlayMenuController.sauceCount == 1) {
					sauce2[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce2[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/2/"+gameObject.name) as Texture;
					cake2[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce2[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce2[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/2/"+gameObject.name) as Texture;
					cake2[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 3) {
					sauce2[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce2[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/2/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}	
			} else if(number > 3 &&  GameIDs.Instance.Sauces){
				gameObject.transform.parent.gameObject.SetActive(false);
				if(PlayMenuController.sauceCount == 1) {
					sauce2[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce2[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/2/"+gameObject.name) as Texture;
					cake2[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce2[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce2[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/2/"+gameObject.name) as Texture;
					cake2[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount ==3) {
					sauce2[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce2[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/2/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}
			} else {
				Store.Instance.RequestPackage("com.king.cake.factory.sauces");
			}
		}
		// Same logic again for shape 3, using sauce3, cake3 and Sauces/3.
		if(MouldingScreen.shapeNum == 3) {
			if(number <= 3)
			{
				gameObject.transform.parent.gameObject.SetActive(false);
				if(PlayMenuController.sauceCount == 1) {
					sauce3[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce3[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/3/"+gameObject.name) as Texture;
					cake3[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce3[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce3[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/3/"+gameObject.name) as Texture;
					cake3[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 3) {
					sauce3[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce3[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/3/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}	
			}else if(number >3 &&  GameIDs.Instance.Sauces){
				gameObject.transform.parent.gameObject.SetActive(false);
				if(PlayMenuController.sauceCount == 1) {
					sauce3[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce3[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/3/"+gameObject.name) as Texture;
					cake3[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce3[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce3[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/3/"+gameObject.name) as Texture;
					cake3[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 3) {
					sauce3[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce3[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/3/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}
			} else {
				Store.Instance.RequestPackage("com.king.cake.factory.sauces");
			}
		}
		// Same logic for shape 4, using sauce4, cake4 and Sauces/4.
		if(MouldingScreen.shapeNum == 4) {
			if(number <= 3) {
				gameObject.transform.parent.gameObject.SetActive(false);
				if(PlayMenuController.sauceCount == 1) {
					sauce4[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce4[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/4/"+gameObject.name) as Texture;
					cake4[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce4[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce4[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/4/"+gameObject.name) as Texture;
					cake4[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 3) {
					sauce4[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce4[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/4/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}	
			} else if(number > 3 &&  GameIDs.Instance.Sauces){
				gameObject.transform.parent.gameObject.SetActive(false);
				if(PlayMenuController.sauceCount == 1) {
					sauce4[(PlayMenuController.sauceCount)-1].SetActive(true);
					// The cake4[0] reveal shares this line but is still inside the sauceCount == 1
					// block.
					sauce4[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/4/"+gameObject.name) as Texture;cake4[0].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 2) {
					sauce4[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce4[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/4/"+gameObject.name) as Texture;
					cake4[1].SetActive(true);
				}
				
				if(PlayMenuController.sauceCount == 3) {
					sauce4[(PlayMenuController.sauceCount)-1].SetActive(true);
					sauce4[(PlayMenuController.sauceCount)-1].GetComponent<UITexture>().mainTexture = Resources.Load("Sauces/4/"+gameObject.name) as Texture;
					nextIcing.SetActive(true);
				}
			} else {
				Store.Instance.RequestPackage("com.king.cake.factory.sauces");
			}
		}	
	}
}
