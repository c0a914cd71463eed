/*
 * Lets the player pick a track's lighting and start the race. Clicking a scene button moves the
 * highlight under it, sets day or night on EnvironmentSetting and loads the Game scene at once.
 */
using UnityEngine;

public class SceneSelectUI : MonoBehaviour {
	public static SceneSelectUI inter;
	public UIEventListener closeButton;
	public UIEventListener scene01;
	public UIEventListener scene02;

	public GameObject selectLight;
	private GameObject selectObj;

	// Use this for initialization
	void Start () {
		inter = this;
		closeButton.onClick += closeButton_OnClick;
		scene01.onClick += scene_OnClick;
		scene02.onClick += scene_OnClick;
		gameObject.SetActive(false);
		selectObj = scene01.gameObject;
	}

	void closeButton_OnClick (GameObject go)
	{
		gameObject.SetActive(false);
	}

	void scene_OnClick (GameObject go)
	{
		selectObj = go;
		selectLight.transform.parent = go.transform;
		selectLight.transform.localPosition = Vector3.zero;
		play_OnClick();
	}

	void play_OnClick()
	{
		// Only scene01 gives day; any other selected button gives night.
		if(selectObj==scene01.gameObject)
		{
			EnvironmentSetting.environmentType = EnvironmentType.day;
		}
		else
		{
			EnvironmentSetting.environmentType = EnvironmentType.night;
		}
		Application.LoadLevel("Game");
	}

	public static void Show()
	{
		inter.gameObject.SetActive(true);
	}

}
