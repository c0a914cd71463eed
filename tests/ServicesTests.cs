/*
 * Checks the race countdown, the language label, the banner lift, analytics, the remote ad config
 * and the Android and Facebook Java calls, mostly by reading the lines the stubs write out.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest {
	[Fact]
	public void RaceCountsDownThreeTwoOneGoAfterTheWait()
	{
		Play("Garage", "playButton", "scene01");
		Assert.Equal("3", Label("countDown"));
		// Frames are 0.125 s, so wait 1 runs 8 frames, one second, and 3 becomes 2; two more
		// seconds reach 0, which shows GO.
		Player.Command("wait 1");
		Assert.Equal("2", Label("countDown"));
		Player.Command("wait 2");
		Assert.Equal("GO", Label("countDown"));
		string sounds = output.ToString();
		Assert.Equal(3, sounds.Split("play Countdown").Length - 1);
		Assert.Contains("play Go", sounds);
		// Out of the countdown state, the label hides on the next frame.
		GameDate.gameStatus = GameStatus.WaitStart;
		Player.Frame();
		Assert.Null(Label("countDown"));
	}

	[Fact]
	public void LabelReadsTheSystemLanguage()
	{
		// The player gives this object a UILabel, whose text GameLanguage picks by system
		// language.
		Play("Game");
		Assert.Equal("Score", Label("UILabelLanguages"));
		Application.systemLanguage = SystemLanguage.Chinese;
		Play("Game");
		Assert.Equal("分数", Label("UILabelLanguages"));
	}

	[Fact]
	public void BannerLiftsTheUIByItsHeightTimesMul()
	{
		Play("Garage");
		UIMatchAD lifted = Player.Shown<UIMatchAD>()[0];
		// A shown banner is 50 high and mul is 1, so the UI sits 50 up; a hidden banner gives 0,
		// and mul -2 gives -100.
		Assert.Equal(50, lifted.transform.localPosition.y);
		ADManger.Hide();
		Player.Frame();
		Assert.Equal(0, lifted.transform.localPosition.y);
		lifted.mul = -2;
		ADManger.Show();
		Player.Frame();
		Assert.Equal(-100, lifted.transform.localPosition.y);
	}

	[Fact]
	public void MenuStartsAnalyticsForThePlatform()
	{
		// Off Android, the iOS key and the App Store channel are used.
		string ios = Play("Start");
		Assert.Contains("umeng Analytics.StartWithAppKeyAndChannelId(YOUR_IOS_APP_KEY, App Store)", ios);
		Assert.Contains("umeng Analytics.UpdateOnlineConfig()", ios);
		Assert.Contains("umeng Analytics.SetLogEnabled(False)", ios);
		Assert.Contains("umeng GA.StartLevel(Start)", ios);
		Application.platform = RuntimePlatform.Android;
		Assert.Contains("StartWithAppKeyAndChannelId(YOUR_ANDROID_APP_KEY, Google Play)", Play("Start"));
	}

	[Fact]
	public void RemoteConfigPicksTheAdSourceAndKeepsItOnABadAnswer()
	{
		// Port 0 gets a free port; it is released so HttpListener can serve the config there.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		ZyManager.configURL = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		HttpListener server = new HttpListener();
		server.Prefixes.Add(ZyManager.configURL);
		server.Start();
		foreach(string ad in new[] { "9", "2", "1", "not json" })
		{
			// A one-character answer becomes JSON, so 9 picks Admob, 2 UnityAds and 1 Facebook;
			// "not json" is sent as it is, and Facebook stays.
			server.GetContextAsync().ContinueWith(r => r.Result.Response.Close(Encoding.UTF8.GetBytes(ad.Length > 1 ? ad : "{\"AdId\":\"ad" + ad + "\",\"AD\":\"" + ad + "\"}"), false));
			Play("Start");
			Assert.Equal(ad == "9" ? "Admob" : ad == "2" ? "UnityAds" : "Facebook", ZyManager.GetConfigADSourceType().ToString());
		}
		server.Stop();
		// With no server the request fails, and the last good source and id, Facebook and ad1, are
		// kept.
		Play("Start");
		Assert.Equal(ZyManager.ADSourceType.Facebook, ZyManager.GetConfigADSourceType());
		Assert.Equal("ad1", ZyManager.GetConfigADId());
	}

	[Fact]
	public void AndroidMenuSetsUpTheCrossPromotion()
	{
		Application.platform = RuntimePlatform.Android;
		string menu = Play("Start");
		foreach(string call in new[] { "LogEx.setDebug(False)", "ZYCrossPromotion.setCurrentContext(com.unity3d.player.UnityPlayer.currentActivity)", "ZYCrossPromotion.setDefaultBannerAdId(YOUR_ADMOB_BANNER_ID)", "ZYCrossPromotion.init()", "ZYCrossPromotion.requestNewPopWindow()" })
			Assert.Contains("crosspromotion." + call, menu);
	}

	[Fact]
	public void FacebookAdNetworkIsReachedOnlyOnAndroid()
	{
		// Off Android nothing reaches Java: nothing is written, and the ad counts as not loaded.
		Listen();
		Assert.False(ZyManager.FBAdIsLoaded());
		ZyManager.FBAdNetworkInit("placement-7");
		ZyManager.FbAdNetworkShowAd();
		Assert.Equal("", output.ToString());
		Application.platform = RuntimePlatform.Android;
		ZyManager.FBAdNetworkInit("placement-7");
		ZyManager.FBAdNetworkLoadAd();
		ZyManager.FBAdIsLoaded();
		ZyManager.FbAdNetworkShowAd();
		ZyManager.Log("hi");
		foreach(string call in new[] { "setActivity(com.unity3d.player.UnityPlayer.currentActivity)", "setPlacementId(placement-7)", "loadInterstitialAd()", "isAdLoaded()", "showInterstitialAd()", "DebugLog(hi)" })
			Assert.Contains("facebookads.AdNetwork." + call, output.ToString());
	}

	[Fact]
	public void ExampleButtonsStartAndFinishTheLevel()
	{
		// StartLevel and FinishLevel are OnGUI button texts, pressed through GUI.clicked.
		string example = Play("Example", "StartLevel", "FinishLevel");
		Assert.Contains("umeng GA.StartLevel(your level name)", example);
		Assert.Contains("umeng GA.FinishLevel(your level name)", example);
	}
}
