/*
 * Checks the start menu: music, the banner, screen sleep, the garage button, top scores, help, the
 * sound switches and the Android cross-promotion popup.
 */
using UnityEngine;
using Xunit;

public class StartMenuTests : GameTest {
	[Fact]
	public void MenuPlaysMusicHidesBannerKeepsScreenAwakeAndOpensGarage()
	{
		// The banner is shown first, so the menu hiding it shows as 0.
		ADManger.Show();
		string menu = Play("Start", "escape");
		Assert.Contains("play StartMusice (loop)", menu);
		Assert.Equal(0, ADManger.ADHight);
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.DoesNotContain("java", menu);
		Player.Command("startGameButton");
		Assert.Equal("Garage", Player.scene);
	}

	[Fact]
	public void TopScoresShowTheFiveSavedScores()
	{
		// Scores 120 and 7 show as their rank and six padded digits.
		PlayerPrefs.SetInt("TopScore0", 120);
		PlayerPrefs.SetInt("TopScore4", 7);
		Play("Start", "topScoreButton");
		Assert.Equal("NO.1_ 000120", Label("playerTops0"));
		Assert.Equal("NO.5_ 000007", Label("playerTops4"));
		Player.Command("closeButton");
		Assert.Null(Label("playerTops0"));
	}

	[Fact]
	public void HelpOpensAndCloses()
	{
		Play("Start", "helpButton");
		Assert.True(HelpUI.inter.gameObject.activeSelf);
		Player.Command("closeButton");
		Assert.False(HelpUI.inter.gameObject.activeSelf);
	}

	[Fact]
	public void SoundAndMusicSwitchesTurnOffAndBackOn()
	{
		// The switches toggle static flags, so the first presses turn sound and music off, and the
		// second Play's presses turn them back on.
		string off = Play("Start", "soundOffButton", "musiceOffButton", "startGameButton");
		Assert.Contains("mute StartMusice", off);
		Assert.DoesNotContain("play CarStartUp01", off);
		string on = Play("Start", "soundOffButton", "musiceOffButton", "startGameButton");
		Assert.Contains("unmute StartMusice", on);
		Assert.Contains("play CarStartUp01", on);
	}

	[Fact]
	public void AndroidPopsCrossPromotionOnceAndAsksItOnBack()
	{
		Application.platform = RuntimePlatform.Android;
		string first = Play("Start", "escape");
		Assert.Contains("ZYCrossPromotion.showPopWindow()", first);
		Assert.Contains("ZYCrossPromotion.onBackPressed()", first);
		Assert.True(first.IndexOf("ZYCrossPromotion.onBackPressed()") < first.IndexOf("ZYCrossPromotion.showExitCP()"));
		// The popup comes once: a second Play in the same test finds it already popped.
		Assert.DoesNotContain("showPopWindow", Play("Start"));
	}
}
