/// <summary>
/// The track's lighting, kept as a static and day by default.
/// </summary>
public enum EnvironmentType{day,night};

public class EnvironmentSetting {

	public static EnvironmentType environmentType = EnvironmentType.day;
}
