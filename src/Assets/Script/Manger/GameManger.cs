/*
 * Starts the countdown when the race scene starts and lowers it once per second of Time.time until
 * it reaches 0; GetTopScore reads saved scores TopScore0 to TopScore4, with 0 where none is saved.
 */
using UnityEngine;

public class GameManger : MonoBehaviour {

	public static Car selectCar;
	private float time;

	void Start () {
		GameDate.gameStatus = GameStatus.Countdown;
		time = Time.time;
	}

	void Update () {
		if(GameDate.gameStatus==GameStatus.Countdown&&GameDate.countdown>0&&Time.time-time>=1)
		{
			GameDate.countdown--;
			time = Time.time;
		}
	}

	public static int[] GetTopScore()
	{
		int[] tops = new int[5];
		for(int i = 0;i < 5;i++)
		{
			tops[i] = PlayerPrefs.GetInt("TopScore"+i.ToString());
		}
		return tops;
	}
}
