// Stand-in for NGUI: the widgets the game's scripts use. A tween has no picture to move; it only runs its factor from 0 to 1.
using System;
using UnityEngine;

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;
}

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISlider : MonoBehaviour {
	public float value;
}

public class UITweener : MonoBehaviour {
	public float duration = 1;
	public float tweenFactor = 1;

	public void ResetToPlay() { tweenFactor = 0; }
	protected void Update() { tweenFactor = Math.Min(1, tweenFactor + Time.deltaTime / duration); }
}

public class TweenScale : UITweener { }

public class TweenPosition : UITweener { }
