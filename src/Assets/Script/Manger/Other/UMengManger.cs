/*
 * Wraps Umeng analytics startup behind a lazily created singleton. The first access to inter
 * builds a GameObject carrying this component and keeps it across scene loads, and Init then
 * starts analytics for the current platform.
 */
using UnityEngine;

public class UMengManger : MonoBehaviour {

	private static UMengManger _inter;
	private string androidID ="YOUR_ANDROID_APP_KEY"; 
	private string iosID = "YOUR_IOS_APP_KEY"; 

	public static UMengManger inter
	{
		get{
			if(_inter==null)
			{
				GameObject obj = new GameObject();
				obj.AddComponent<UMengManger>();
				DontDestroyOnLoad(obj);
				_inter = obj.GetComponent<UMengManger>();
			}
			return _inter;
		}
	}

	public void Init()
	{	
		// Any platform other than Android uses the iOS key and the App Store channel.
		string id = iosID;
		string platform = "App Store";
		if(Application.platform==RuntimePlatform.Android)
		{
			id = androidID;
			platform = "Google Play";
		}
		Umeng.Analytics.StartWithAppKeyAndChannelId(id, platform);
		Umeng.Analytics.UpdateOnlineConfig();//证对于已集成对发布对程序可每次启动时可以用此来更新配置
		Umeng.Analytics.SetLogEnabled(false);
		Umeng.GA.StartLevel("Start");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
