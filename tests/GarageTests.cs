/*
 * Plays the garage through player commands: each test starts with 1000 gold and the player's five
 * cars (Falcon open, Ghost hidden, car i priced 500 × i), presses buttons by name and checks
 * labels and scenes.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest {
	[Fact]
	public void BrowsingGoesRoundBothWaysSkipsTheHiddenCarAndShowsItsStats()
	{
		string opening = Play("Garage");
		GarageUI garage = Player.Shown<GarageUI>()[0];
		Assert.Equal(50, ADManger.ADHight);
		Assert.Contains("play CarStartUp01", opening);
		Assert.Equal("Falcon", Label("carName"));
		Assert.Null(Label("carPrice"));
		Assert.Equal("$1000", Label("playerGold"));
		// Previous from Falcon wraps to the last car, Thunder at index 4, priced 500 × 4 = 2000.
		Player.Command("previousButton");
		Car thunder = garage.carContainer.GetPlayerCar(4);
		Assert.Same(thunder, GameManger.selectCar);
		Assert.Equal("Thunder", Label("carName"));
		Assert.Equal("$2000", Label("carPrice"));
		Assert.Equal(thunder.moveSpeed / GameSetting.car_maxMoveSpeed, garage.speedBar.value);
		Assert.Equal(thunder.maxN2O / GameSetting.car_maxN2O, garage.n2oBar.value);
		Assert.True(Player.Shown<Car>()[0].transform.localEulerAngles.y > 0);
		// From Thunder, previous lands on Viper at index 2 because Ghost at index 3 has show
		// false; next skips Ghost again.
		Player.Command("previousButton");
		Assert.Equal("Viper", Label("carName"));
		Player.Command("nextButton");
		Assert.Equal("Thunder", Label("carName"));
		Player.Command("nextButton");
		Assert.Equal("Falcon", Label("carName"));
	}

	[Fact]
	public void BuyingTakesThePriceOnlyWhenTheGoldIsEnough()
	{
		// Viper costs 1000, exactly the starting gold, so buying leaves 0, and coming back shows
		// it owned, with no price.
		Play("Garage", "nextButton", "nextButton", "buyButton", "nextButton", "previousButton");
		Assert.Equal("Purchase successful", Label("text"));
		Assert.Equal("$0", Label("playerGold"));
		Assert.Equal("Viper", Label("carName"));
		Assert.Null(Label("carPrice"));
		Player.Command("nextButton");
		// Thunder's 2000 against 0 gold is refused and nothing is taken.
		Player.Command("lockObj");
		Assert.Equal("Not enough gold", Label("text"));
		Assert.Equal("$0", Label("playerGold"));
		Assert.Equal("$2000", Label("carPrice"));
	}

	[Fact]
	public void PlayNeedsAnOpenCarAndBackReturnsToStart()
	{
		// Cobra is neither open nor bought, so play only shows the lock tip; back on Falcon, play
		// opens the track chooser.
		Play("Garage", "nextButton", "playButton");
		Assert.Equal("This car is locked", Label("text"));
		Assert.False(SceneSelectUI.inter.gameObject.activeSelf);
		Player.Command("previousButton");
		Player.Command("playButton");
		Assert.True(SceneSelectUI.inter.gameObject.activeSelf);
		Player.Command("backButton");
		Assert.Equal("Start", Player.scene);
	}

	[Fact]
	public void TrackChoiceSetsDayOrNightAndLoadsTheRace()
	{
		Play("Garage", "playButton", "closeButton");
		Assert.False(SceneSelectUI.inter.gameObject.activeSelf);
		Play("Garage", "playButton");
		GameObject selectLight = SceneSelectUI.inter.selectLight;
		// scene02 means night, and the select light moves under that track's button.
		Player.Command("scene02");
		Assert.Equal(EnvironmentType.night, EnvironmentSetting.environmentType);
		Assert.Equal("scene02", selectLight.transform.parent.name);
		Assert.Equal("Game", Player.scene);
		Play("Garage", "playButton", "scene01");
		Assert.Equal(EnvironmentType.day, EnvironmentSetting.environmentType);
	}

	[Fact]
	public void TipHidesItselfOnlyWhenTimed()
	{
		// At 500 the buy succeeds; 2.5 seconds is 20 frames of 0.125 s and the tip still shows,
		// but half a second more hides it.
		string bought = Play("Garage", "nextButton", "buyButton", "wait 2.5");
		Assert.Contains("play TipUI", bought);
		Assert.Equal("Purchase successful", Label("text"));
		Player.Command("wait 0.5");
		Assert.Null(Label("text"));
		TipUI.inter.background.tweenFactor = TipUI.inter.light02.tweenFactor = 1;
		// Show restarts both tweens; shown this way, the tip outlasts 5 seconds until it is
		// closed.
		TipUI.Show("hello");
		Assert.Equal(0, TipUI.inter.background.tweenFactor + TipUI.inter.light02.tweenFactor);
		Player.Command("wait 5");
		Assert.Equal("hello", Label("text"));
		Player.Command("closeButton");
		Assert.Null(Label("text"));
	}
}
