/*
 * Runs the title screen. Awake starts analytics, the cross-promotion plugin and the remote
 * ad-config download. Start then wires the menu buttons, hides the ad banner and shows the
 * promotion pop-up one second later.
 */
using UnityEngine;

public class StartUI : MonoBehaviour {
	
	public UIEventListener startGameButton;
	public UIEventListener topScoreButton;
	public UIEventListener helpButton;
	public UIEventListener soundOffButton;
	public UIEventListener musiceOffButton;
	private AndroidJavaObject cp;
	private AndroidJavaObject activity;

	void Awake()
	{
		UMengManger.inter.Init();
		ZyManager.InitZYCrossPromotion();
		StartCoroutine(ZyManager.IGetRemoteConfigData());
	}

	// Use this for initialization
	void Start () {
				AudionManger.inter.Play("StartMusice",true);
		startGameButton.onClick += startGameButton_OnClick;
		topScoreButton.onClick += topScoreButton_OnClick;
		helpButton.onClick += helpButton_OnClick;
		soundOffButton.onClick += soundOffButton_OnClick;
		musiceOffButton.onClick += musiceOffButton_OnClick;
		// -1 is Unity's never-sleep value, so the screen stays on.
		Screen.sleepTimeout = -1;
		ADManger.Hide();
		Invoke("ShowPop",1);
	}

	void ShowPop()
	{
		ZyManager.ShowPopWindow();
	}

	void Update()
	{
		// On Android the back key arrives as Escape, which hands exit handling to the
		// cross-promotion plugin.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ZyManager.CallAppExit();
		}
	}

	void startGameButton_OnClick (GameObject go)
	{
		Application.LoadLevel("Garage");		

	}

	void topScoreButton_OnClick (GameObject go)
	{
		TopScoreUI.Show();
		
	}

	void helpButton_OnClick (GameObject go)
	{
		HelpUI.Show();
	}

	void soundOffButton_OnClick (GameObject go)
	{
		AudionManger.soundOff = !AudionManger.soundOff;
	}

	void musiceOffButton_OnClick (GameObject go)
	{
		AudionManger.musiceOff = !AudionManger.musiceOff;
	}
	

}
