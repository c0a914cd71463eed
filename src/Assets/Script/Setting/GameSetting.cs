/// <summary>
/// Stat limits; the garage's bars show a car's stat divided by these.
/// </summary>
public class GameSetting {

	public static float car_maxMoveSpeed = 300;
	public static float car_maxAccel = 100;
	public static float car_maxShiftSpeed = 10;
	public static float car_maxN2O = 100;
}
