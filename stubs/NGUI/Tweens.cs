// Stand-in for NGUI's tweens: while enabled, each moves its value between from and to over its duration.
using System;
using UnityEngine;

/// <summary>
/// Samples linearly, with no animation curve, easing method or delay, all of which NGUI's tweens
/// apply.
/// </summary>
public abstract class UITweener : MonoBehaviour {
	public enum Style {
		Once,
		PingPong
	}

	public Style style;
	public float duration = 1;
	float factor;

	public void PlayForward() {
		factor = 0;
		enabled = true;
	}

	protected void Update() {
		factor += Time.deltaTime / duration;
		if(style == Style.Once && factor >= 1) {
			enabled = false;
		}
		Sample(style == Style.Once ? Math.Min(factor, 1) : 1 - Math.Abs(1 - factor % 2));
	}

	protected abstract void Sample(float f);
}

public class TweenPosition : UITweener {
	public Vector3 from, to;

	protected override void Sample(float f) {
		transform.localPosition = Vector3.Lerp(from, to, f);
	}
}

public class TweenScale : UITweener {
	public Vector3 from, to;

	protected override void Sample(float f) {
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}

public class TweenAlpha : UITweener {
	public float from, to = 1;

	protected override void Sample(float f) {
		GetComponent<UIWidget>().alpha = from + (to - from) * f;
	}
}
