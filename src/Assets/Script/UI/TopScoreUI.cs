/*
 * A score board panel that hides itself on Start and, on Show, fills its labels from the stored
 * top scores.
 */
using UnityEngine;

public class TopScoreUI : MonoBehaviour {

	public static TopScoreUI inter;
	public UIEventListener closeButton;
	public UILabel[] playerTops;
	
	// Use this for initialization
	void Start () {
		inter = this;
		closeButton.onClick += closeButton_OnClick;
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 关闭
	/// </summary>	
	void closeButton_OnClick (GameObject go)
	{
		gameObject.SetActive(false);
	}

	public static void Show()
	{
		int[] tops = GameManger.GetTopScore();
		// Writes exactly five rows, so both arrays need at least five entries. Row 0, for example,
		// reads "NO.1_ " plus the formatted first score.
		for(int i = 0;i < 5;i++)
		{
			inter.playerTops[i].text = "NO."+(i+1).ToString()+"_ "+GameDate.NormalizedDigital(tops[i]);
		}
		inter.gameObject.SetActive(true);
	}
}
