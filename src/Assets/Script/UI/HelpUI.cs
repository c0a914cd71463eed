/*
 * A help panel that registers itself as the static instance and hides itself on Start; Show
 * reopens it and the close button hides it again.
 */
using UnityEngine;

public class HelpUI : MonoBehaviour {

	public static HelpUI inter;
	public UIEventListener closeButton;


	// Use this for initialization
	void Start () {
		inter = this;
		closeButton.onClick += closeButton_OnClick;
		gameObject.SetActive(false);
	}

	void closeButton_OnClick (GameObject go)
	{
		gameObject.SetActive(false);
	}

	public static void Show()
	{
		inter.gameObject.SetActive(true);
	}


}
