/// <summary>
/// ADHight is the banner height, 50, while shown, and 0 while hidden.
/// </summary>
public class ADManger {

	public static string getAdmobBannerId = "YOUR_ADMOB_BANNER_ID";
	public static int ADHight = 0;
	private static int bannerHight = 50;

	public static void Show()
	{
		ADHight = bannerHight;
	}

	public static void Hide()
	{
		ADHight = 0;
	}
}
