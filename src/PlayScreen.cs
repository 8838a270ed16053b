using UnityEngine;

public class PlayScreen : MonoBehaviour {

	public GameObject[] cakes;

	// Use this for initialization
	void Start () {
		// shapeNum runs 1 to 4 from MouldingScreen; a value of 0 indexes -1 and throws.
		cakes[MouldingScreen.shapeNum-1].SetActive(true);

	}
}
