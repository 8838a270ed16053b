// Stand-in for NGUI's widgets and buttons: a widget's alpha and size, texture, sprite, scroll view, image button.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public float alpha = 1;
	public int width = 100;
	public int height = 100;
}

public class UITexture : UIWidget {
	public Texture mainTexture;

	// Sizes the widget to its texture.
	public void MakePixelPerfect() {
		if(mainTexture != null) {
			width = mainTexture.width;
			height = mainTexture.height;
		}
	}
}

public class UISprite : UIWidget {
}

public class UISpriteAnimation : MonoBehaviour {
}

public class UIScrollView : MonoBehaviour {
}

// A disabled button's collider is off, so it can't be pressed.
public class UIImageButton : MonoBehaviour {
	public bool isEnabled {
		get { return gameObject.collider.enabled; }
		set { gameObject.collider.enabled = value; }
	}
}
