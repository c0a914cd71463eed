/*
 * Shows the race-start countdown by polling GameDate.gameStatus each frame.
 */
using UnityEngine;

public class WaitUI : GameUIBase {

	public static WaitUI inter;
	public UILabel countDown;
	public TweenScale countDownScale;

	// Use this for initialization
	void Awake () {
		inter = this;
	}

	void Update () {
		switch(GameDate.gameStatus)
		{
		case GameStatus.WaitStart:
			countDown.gameObject.SetActive(false);
			
			break;
		case GameStatus.Countdown:
			countDown.gameObject.SetActive(true);			
			if(GameDate.countdown!=0)
			{
				// The sound and the scale tween restart only when the shown text changes. They
				// fire once per number, for example on the step from 3 to 2, and once when 0 turns
				// into GO.
				if(countDown.text!=GameDate.countdown.ToString())
				{
					AudionManger.inter.Play("Countdown");
					countDownScale.ResetToPlay();
					countDown.text = GameDate.countdown.ToString();
				}
			}
			else
			{
				if(countDown.text!="GO")
				{
					AudionManger.inter.Play("Go");
					countDownScale.ResetToPlay();
					countDown.text = "GO";
				}
			}
			break;
		}
	}

	public static void Show()
	{
		inter.gameObject.SetActive(true);
	}

	public static void Hide()
	{
		inter.gameObject.SetActive(false);
	}
}
