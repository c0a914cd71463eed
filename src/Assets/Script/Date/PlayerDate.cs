/*
 * Saves the player's gold in PlayerPrefs; until it is first set, it reads 1000.
 */
using UnityEngine;

public class PlayerDate {

	private static int startGold = 1000;

	public static int playerGold
	{
		get{ return PlayerPrefs.GetInt("playerGold",startGold); }
		set{ PlayerPrefs.SetInt("playerGold",value); }
	}
}
