/*
 * Picks a Languages key's text: Chinese when the system language is Chinese, else English.
 */
using UnityEngine;

public enum Languages{Score,store_BuySuccess,store_GoldLack,game_CarLock};

public class GameLanguage {

	/// <summary>
	/// Both arrays must follow the enum's order, since the key's number indexes them.
	/// </summary>
	private static string[] english = {"Score","Purchase successful","Not enough gold","This car is locked"};
	private static string[] chinese = {"分数","购买成功","金币不足","车辆未解锁"};

	public static string GetText(Languages key)
	{
		string[] texts = Application.systemLanguage==SystemLanguage.Chinese?chinese:english;
		return texts[(int)key];
	}
}
