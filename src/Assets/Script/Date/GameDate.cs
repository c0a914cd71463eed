/// <summary>
/// Race state kept in statics: Init resets to WaitStart with countdown 3, and NormalizedDigital
/// pads a score to six digits, so 120 gives 000120.
/// </summary>
public enum GameStatus{WaitStart,Countdown};

public class GameDate {

	public static GameStatus gameStatus = GameStatus.WaitStart;
	public static int countdown = 0;

	/// <summary>
	/// 比赛前
	/// </summary>
	public static void Init()
	{
		gameStatus = GameStatus.WaitStart;
		countdown = 3;
	}

	/// <summary>
	/// 分数显示为6位
	/// </summary>
	public static string NormalizedDigital(int value)
	{
		return value.ToString("000000");
	}
}
