using UnityEngine;

public class TipUI : GameUIBase {
	public static TipUI inter;
	public UIEventListener closeButton;
	public UILabel text;
	public TweenScale background;
	public TweenPosition light01;
	public TweenPosition light02;
	private float time;
	private float showTime;
	private bool autoHide;

	// Use this for initialization
	void Awake () {
		// Awake is used so inter is set before any Start can call Show.
		inter = this;
		closeButton.onClick += closeButton_OnClick;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 关闭
	/// </summary>	
	void closeButton_OnClick (GameObject go)
	{
		inter.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(autoHide)
		{
			if(Time.time-time>=showTime)
			{
				gameObject.SetActive(false);

			}
		}
	}

	/// <summary>
	/// 显示时间
	/// </summary>
	/// <param name="info">Info.</param>
	public static void ShowDefulTime(string info)
	{
		Show(info,3);
	}

	/// <summary>
	/// 显示文本
	/// </summary>
	/// <param name="info">Info.</param>
	public static void Show(string info)
	{
		Show(info,0);
	}

	/// <summary>
	/// 显示文本
	/// </summary>
	/// <param name="info">Info.</param>
	/// <param name="showT">显示文本的时间</param>
	public static void Show(string info,float showT)
	{
		// The start time is reset on every call, so a new tip restarts the timer of the one it
		// replaces.
		inter.time = Time.time;
		inter.showTime = showT;
		// A zero duration turns auto hide off, so the tip stays until closed. ShowDefulTime passes
		// 3 seconds.
		if(showT!=0)
		{
			inter.autoHide = true;
		}
		else
		{
			inter.autoHide = false;
		}
		inter.gameObject.SetActive(true);	
		inter.background.ResetToPlay();
		inter.light01.ResetToPlay();
		inter.light02.ResetToPlay();
		inter.text.text = info;
		AudionManger.inter.Play("TipUI");
	}



}
