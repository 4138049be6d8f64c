/*
 * Drives the title menu and the intro scene: each test starts a scene, feeds it commands such as
 * clicks at screen points or a number of frames, and checks the text Do returns, static values on
 * showLogo, GlobalDefinitions and CarAnim, or objects found by name. Static state such as
 * Common.connected or GlobalDefinitions.TopSpeed is set before Start so the scene begins with it.
 * Menu gives tests the showLogo script for its audio, textures and activeButton.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Looked up again on every call, so it always reads the showLogo object of the scene running
	/// at that moment.
	/// </summary>
	static showLogo Menu() { return Script<showLogo>("showLogo"); }

	[Fact]
	public void StartOpensTheMainMenu()
	{
		// Start with no scene name first shows PlayMovie; the menu scene follows one frame later.
		Assert.StartsWith("scene PlayMovie", Start());
		Assert.StartsWith("scene showlogo", Do("frames 1"));
	}

	[Fact]
	public void PlayShowsTheLoadingDialogThenTheIntro()
	{
		Start("showlogo");
		string shown = Do("click 150 725");
		Assert.Contains("[progress] Loading...", shown);
		Assert.StartsWith("scene SceneAnimation", shown);
	}

	[Fact]
	public void SettingsPanelSetsDifficultyControlAndSound()
	{
		Start("showlogo");
		// The first click opens the settings panel and the second picks difficulty 2, which moves
		// the glow to x 240; the click at 640 then moves it back to 121.
		Do("click 350 725", "click 760 440");
		Assert.Equal(2, GlobalDefinitions.Difficulty);
		Assert.Equal(240, GameObject.Find("guiGlow_Difficulty").guiTexture.pixelInset.x);
		Do("click 640 440");
		Assert.Equal(121, GameObject.Find("guiGlow_Difficulty").guiTexture.pixelInset.x);
		Do("click 760 250");
		Assert.Equal("buttons", showLogo.playControl);
		Assert.True(GameObject.Find("guiGlow_Control_Btn").active);
		Assert.Null(GameObject.Find("guiGlow_Control_Acc"));
		Do("click 760 350", "frames 1");
		// A soundOnOff of 0 means off; the next click at 530 turns the music on again.
		Assert.Equal(0, showLogo.soundOnOff);
		Assert.False(Menu().BackGroundSound.audio.isPlaying);
		Do("click 530 350", "frames 1");
		Assert.True(Menu().BackGroundSound.audio.isPlaying);
		// The panel texture is half transparent while open, and the close click at (500,530) drops
		// its alpha to 0.
		Assert.Equal(0.5f, Menu().SettingTexture.guiTexture.color.a);
		Do("click 500 530");
		Assert.Equal(0, Menu().SettingTexture.guiTexture.color.a);
	}

	[Fact]
	public void TopTenListsTheSavedScoresAndOpensTheBoard()
	{
		// Seeds slot 1 of the stored list so the board has a known name and score to draw.
		PlayerPrefs.SetString("leaderboard1", "Ann");
		PlayerPrefs.SetInt("leaderboardScore1", 900);
		Start("showlogo");
		string shown = Do("click 650 725", "frames 1");
		Assert.Contains("label 1. Ann", shown);
		Assert.Contains("900", shown);
		// The board button puts a leaderboard request with its id into the shown text.
		Assert.Contains("[leaderboard 7013]", Do("click 760 360"));
		Do("click 500 530");
		Assert.DoesNotContain("Ann", Do("frames 1"));
	}

	[Fact]
	public void HelpOpensAndItsCloseButtonReturns()
	{
		Start("showlogo");
		Do("click 850 725");
		Assert.Equal("help", Menu().activeButton);
		// With help open, a click where Play sits keeps the menu scene instead of starting the
		// intro.
		Assert.StartsWith("scene showlogo", Do("click 150 725"));
		Do("click 990 20");
		Assert.Null(Menu().activeButton);
	}

	[Fact]
	public void MoreGamesShowsTheMainMenuAdOnlyOnline()
	{
		// The mainmenu ad appears only while Common.connected is true, so it is set before each
		// Start.
		Common.connected = true;
		Start("showlogo");
		Assert.Contains("[ad] mainmenu", Do("click 500 725"));
		Common.connected = false;
		Start("showlogo");
		Assert.DoesNotContain("[ad]", Do("click 500 725"));
	}

	[Fact]
	public void MenuMusicLoopsAndTheCarTurnsToTheWreckWhenTheTruckMeetsIt()
	{
		Start("showlogo");
		Do("frames 1");
		// Stopping the music by hand and stepping one frame shows that the menu starts it again.
		Menu().BackGroundSound.audio.Stop();
		Do("frames 1");
		Assert.True(Menu().BackGroundSound.audio.isPlaying);
		Material paint = GameObject.Find("main_menu_animation/menuCar").renderer.material;
		Assert.Equal("menuCar", paint.mainTexture.name);
		// After 100 frames the car texture has become crushCar, and 110 frames later it is menuCar
		// again.
		Do("frames 100");
		Assert.Equal("crushCar", paint.mainTexture.name);
		Do("frames 110");
		Assert.Equal("menuCar", paint.mainTexture.name);
	}

	[Fact]
	public void IntroCarCountsDownCrashesSpeedsUpAndMovesOnAfterFiveSeconds()
	{
		GlobalDefinitions.TopSpeed = 3.5f;
		Start("SceneAnimation");
		// Waits up to 100 steps for the crash to remove the dummy car; the crash leaves a carCrush
		// clone, sets IncreaseMotSpeed1 to 1 and plays the obstacle animation.
		Assert.True(Until(() => !GameObject.Find("DummyCar1_1"), 100));
		Assert.NotNull(GameObject.Find("carCrush(Clone)"));
		Assert.Equal(1, CarAnim.IncreaseMotSpeed1);
		Assert.True(GameObject.Find("Car").animation.IsPlaying("obstacle"));
		Do("frames 110");
		Assert.True(CarAnim.IncreaseMotSpeed1 > 1);
		Do("frames 80");
		// After 190 frames in all the signal reads 1 and the car still has speed.
		Assert.Equal(1, CarAnim.SignalValue);
		Assert.True(CarAnim.IncreaseMotSpeed1 > 0);
		// Once the car falls more than 50 behind the camera, it is removed.
		GameObject.Find("MainCamera").transform.position = new Vector3(0, 5, GameObject.Find("Car").transform.position.z + 60);
		Do("frames 1");
		Assert.Null(GameObject.Find("Car"));
		Assert.StartsWith("scene mainScene", Do("frames 10"));
	}

	[Fact]
	public void IntroSkipGoesToTheRaceAtOnce()
	{
		Start("SceneAnimation");
		// The skip button at (800,730) loads mainScene without waiting for the intro.
		Assert.StartsWith("scene mainScene", Do("click 800 730"));
	}
}
