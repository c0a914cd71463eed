using UnityEngine;  
using System.Collections;  
using ANMiniJSON;  
using System.Collections.Generic;    
   
public class ZyManager:MonoBehaviour  
{
		private static bool isWindowPoped = false;

	public enum ADSourceType{Admob,Facebook,UnityAds};
	private static string ZYCPClassName = "com.veldalio.crosspromotion.ZYCrossPromotion";
	private static string FBAdNetworkClassName = "com.weltazo.facebookads.AdNetwork";
	private static string configADType = string.Empty;
	private static string configAdId = string.Empty;
	public static string configURL = "http://adconfig.example/api/config.php";
		
	public static void InitZYCrossPromotion()
	{
		if(Application.platform==RuntimePlatform.Android)
		{
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			AndroidJavaClass logEx=new AndroidJavaClass("com.veldalio.crosspromotion.LogEx");
			activity.Call("runOnUiThread",new AndroidJavaRunnable(()=>{
				logEx.CallStatic("setDebug",false);
				AndroidJavaClass cp=new AndroidJavaClass(ZYCPClassName);
				cp.CallStatic("setCurrentContext",activity);
				cp.CallStatic("setDefaultBannerAdId",ADManger.getAdmobBannerId);
				cp.CallStatic("init");
				cp.CallStatic("requestNewPopWindow");
			}));
		}
	}

	public static void ShowPopWindow()
	{
		if(!isWindowPoped)
		{
			CallStaticAndroid(ZYCPClassName, "showPopWindow",null) ;
			isWindowPoped = true;
		}
	}

	public static void RequestExitCP()
	{
		CallStaticAndroid(ZYCPClassName,"requestExitCP",null);
	}
	
	public static void CallAppExit()
	{
		
		if(Application.platform==RuntimePlatform.Android)
		{
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			AndroidJavaClass cp=new AndroidJavaClass(ZYCPClassName);
			activity.Call("runOnUiThread",new AndroidJavaRunnable(()=>{
				if(cp.CallStatic<bool>("onBackPressed")){
					return;
				}

				cp.CallStatic("showExitCP");
			}));
		}
	}

	private static void CallStaticAndroid(string className,string methodName,object[] args=null)
	{
		if(Application.platform==RuntimePlatform.Android)
		{
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			AndroidJavaClass javaClass=new AndroidJavaClass(className);
			activity.Call("runOnUiThread",new AndroidJavaRunnable(()=>{
				if(args!=null)
				{
					javaClass.CallStatic(methodName,args);
				}
				else
				{
					javaClass.CallStatic(methodName);
				}
			}));
		}
	}
	

	
	private static T CallStaticAndroid<T>(string className,string methodName,object[] args=null)
	{
		T result = default(T);

		if(Application.platform==RuntimePlatform.Android)
		{
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			AndroidJavaClass javaClass=new AndroidJavaClass(className);

			if(args!=null)
			{
				result = javaClass.CallStatic<T>(methodName,args);
			}
			else
			{
				result = javaClass.CallStatic<T>(methodName);
			}
		}

		return result;
	}

	/// <summary>
	/// 初始化FBAdNetwork
	/// </summary> 
	/// <param name="adid">FB adid</param>
	public static void FBAdNetworkInit(string adid)
	{
		if(Application.platform==RuntimePlatform.Android)
		{
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			activity.Call("runOnUiThread",new AndroidJavaRunnable(()=>{
				AndroidJavaClass javaClass=new AndroidJavaClass(FBAdNetworkClassName);
				javaClass.CallStatic("setActivity",activity);
				javaClass.CallStatic("setPlacementId",adid);
			}));
		}
	}
	/// <summary>
	/// FB 广告是否已经load
	/// </summary>
	/// <returns><c>true</c> if the ad is loaded; otherwise, <c>false</c>.</returns>
	public static bool FBAdIsLoaded()
	{
		return CallStaticAndroid<bool>(FBAdNetworkClassName,"isAdLoaded");
	}
	
	public static void FBAdNetworkLoadAd()
	{
		CallStaticAndroid(FBAdNetworkClassName,"loadInterstitialAd");
	}
	
	public static void FbAdNetworkShowAd()
	{
		CallStaticAndroid(FBAdNetworkClassName,"showInterstitialAd");
	}


	public static void Log(string log)
	{
		CallStaticAndroid(FBAdNetworkClassName,"DebugLog",new string[]{log});
	}

	public static ADSourceType GetConfigADSourceType()
	{
		ADSourceType type = ADSourceType.Admob;
		int ADType = 0;
		if(string.IsNullOrEmpty(configADType))
		{
			return type;
		}
		if(int.TryParse(configADType,out ADType))
		{
			switch(ADType)
			{
			case 1:
				type = ADSourceType.Facebook;
				break;
			case 2:
				type = ADSourceType.UnityAds;
				break;
			default:
				break;
			}
		}
		return type;
	}

	public static string GetConfigADId()
	{
		return configAdId;
	}

	#region 获取服务器广告参数
	public static IEnumerator IGetRemoteConfigData()
	{
		string args = string.Empty;
#if UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		args = "?pn="+activity.Call<string>("getPackageName");
#endif
		WWW www = new WWW(configURL+args);
		yield return www;
		try
		{
			if(www.error==null)
			{
				Dictionary<string,object> jsonObjects = Json.Deserialize(www.text) as Dictionary<string,object>;
				configAdId = jsonObjects["AdId"].ToString();
				configADType = jsonObjects["AD"].ToString();
			}
		}
		catch
		{
		}


	}

	#endregion

}
