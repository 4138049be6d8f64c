/*
 * Drives the race scene: each test begins with Race, GameOver or Start, then steers by clicks,
 * touches or tilt, steps frames and reads static state on GlobalDefinitions, Car,
 * TimerControlScript, ResourcesLoad and SphereAdd. Player and Camera read the transforms from
 * GlobalDefinitions each time, so they follow the objects of the current scene. Until takes a
 * condition and a step limit and reports whether the condition came true. Lanes sit at x -9, 0 and
 * 9.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	static Transform Player { get { return GlobalDefinitions.goCar.transform; } }

	static Transform Camera { get { return GlobalDefinitions.goMainCamera.transform; } }

	/// <summary>Steers with the lane buttons from the middle lane to lane x.</summary>
	static void SteerTo(float x)
	{
		// One click of the left button (x 60) or the right one (x 960) reaches an outer lane only
		// from the middle, so the car must start at x 0; x 0 itself needs no click, and the wait
		// then demands the exact lane x within 200 steps.
		if (x != 0) Do(x < 0 ? "click 60 370" : "click 960 370");
		Assert.True(Until(() => Player.position.x == x, 200));
	}

	static int TrafficCap()
	{
		ResourcesLoad traffic = Script<ResourcesLoad>("ResourcesLoad");
		// GetField gives null if the private field is renamed, and GetValue on that null then
		// throws, failing every test that uses the cap.
		return (int)typeof(ResourcesLoad).GetField("intDifficulty_MaxCarsPerLane", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(traffic);
	}

	[Fact]
	public void CountdownLightsComeOnThenTheCarReachesTopSpeedAndTheClockStarts()
	{
		// Difficulty is set before Start; at 1 the car ends up at speed 5 below.
		GlobalDefinitions.Difficulty = 1;
		Start("mainScene");
		Do("frames 1");
		// The countdown planes appear in turn: none after 1 frame, Plane1 after 61, Plane3 but not
		// Plane4 after 190 with the clock still at 32, and Plane4 after 210.
		Assert.Null(GameObject.Find("Plane1"));
		Do("frames 60");
		Assert.NotNull(GameObject.Find("Plane1"));
		Assert.Null(GameObject.Find("Plane2"));
		Do("frames 129");
		Assert.NotNull(GameObject.Find("Plane3"));
		Assert.Null(GameObject.Find("Plane4"));
		Assert.Equal(32, TimerControlScript.seconds);
		Do("frames 20");
		Assert.NotNull(GameObject.Find("Plane4"));
		Do("frames 100");
		Assert.Equal(5, Car.IncreaseMotSpeed1);
		Assert.True(TimerControlScript.seconds < 32);
	}

	[Fact]
	public void LaneButtonsMoveTheCarBetweenTheThreeLanes()
	{
		Race(control: "buttons");
		// One left click from the middle reaches -9; one right click from there returns to 0, so
		// SteerTo(9) starts again from the middle.
		SteerTo(-9);
		Do("click 960 370");
		Assert.True(Until(() => Player.position.x == 0, 200));
		SteerTo(9);
	}

	[Fact]
	public void TiltTurnsTheCarAndKeepsItOnTheRoad()
	{
		Race();
		// A tilt with y 0.5 drives the car to the edge lane -9 and turns it; tilting back moves it
		// across without leaving the road until it stops at 9.
		Do("tilt 0 0.5 -1", "frames 100");
		Assert.Equal(-9, Player.position.x);
		Assert.NotEqual(0, Player.rotation.y);
		Do("tilt 0 -0.5 -1", "frames 30");
		Assert.InRange(Player.position.x, -9, 9);
		Do("frames 100");
		Assert.Equal(9, Player.position.x);
	}

	[Fact]
	public void TouchInTheMiddleJumpsAndPutsTheCarBackOnItsLaneButTheButtonRowDoesNot()
	{
		Race();
		// A touch at y 730 falls in the button row and does not jump; at y 400 it jumps and snaps
		// the car from x 3 back to lane 0.
		Do("touch 512 730");
		Assert.False(Player.animation.IsPlaying("jump"));
		Player.position = new Vector3(3, Player.position.y, Player.position.z);
		Do("touch 512 400");
		Assert.True(Player.animation.IsPlaying("jump"));
		Assert.Equal(0, Player.position.x);
	}

	[Fact]
	public void TrafficAppearsAheadUpToTheCapInColourDrivesOnAndGoes()
	{
		Race();
		Do("frames 300");
		GameObject[] traffic = GameObject.FindGameObjectsWithTag("DummyCar");
		Assert.NotEmpty(traffic);
		Texture[] colours = ResourcesLoad.carTextures;
		foreach (GameObject other in traffic)
		{
			// Each traffic car's strOtherCar child wears one of carTextures and lies between 10
			// behind and 2000 ahead of the player.
			Assert.Contains(other.transform.Find(ResourcesLoad.strOtherCar).renderer.material.mainTexture, colours);
			Assert.True(other.transform.position.z > Player.position.z - 10 && other.transform.position.z < Player.position.z + 2000);
		}
		float[] lanes = { -9, 0, 9 };
		for (int lane = 0; lane < 3; lane++)
		{
			// The count begins at one for a lane with no car in it.
			Assert.Equal(ResourcesLoad.arrCount_CarsPerLane[lane] - 1, traffic.Count(o => o.transform.position.x == lanes[lane]));
			// Each lane count stays between 1 and the cap read from ResourcesLoad.
			Assert.InRange(ResourcesLoad.arrCount_CarsPerLane[lane], 1, TrafficCap());
		}
		GameObject first = traffic[0];
		float z = first.transform.position.z;
		Do("frames 1");
		// The car may be removed in that very frame, which the first clause allows.
		Assert.True(!first || first.transform.position.z > z);
		// Two cars of a lane that touch as they fall 10 behind the car are counted off once each.
		for (int lane = 0; lane < 2; lane++)
		{
			GameObject[] pair = GameObject.FindGameObjectsWithTag("DummyCar").Where(o => o.transform.position.x == lanes[lane]).Take(2).ToArray();
			// This needs at least two cars in each of lanes -9 and 0 after 300 frames.
			Assert.Equal(2, pair.Length);
			foreach (GameObject other in pair) other.transform.position = new Vector3(lanes[lane], 2, Player.position.z - 20);
			Do("frames 1");
			Assert.Equal(ResourcesLoad.arrCount_CarsPerLane[lane] - 1, GameObject.FindGameObjectsWithTag("DummyCar").Count(o => o.transform.position.x == lanes[lane]));
		}
	}

	[Fact]
	public void CrashLeavesAWreckOfItsColourAddsTheBonusStallsAndBuildsSpeedAgain()
	{
		Race();
		string colour = null;
		// Keeps the texture name of the nearest car ahead in the middle lane until the bonus first
		// rises, so colour names the car that was hit; waits up to 5000 steps.
		Assert.True(Until(() =>
		{
			GameObject ahead = GameObject.FindGameObjectsWithTag("DummyCar")
				.Where(o => o.transform.position.x == 0 && o.transform.position.z > Player.position.z)
				.OrderBy(o => o.transform.position.z).FirstOrDefault();
			if (GlobalDefinitions.intTotalCrushBonus == 0 && ahead) colour = ahead.transform.Find(ResourcesLoad.strOtherCar).renderer.material.mainTexture.name;
			return GlobalDefinitions.intTotalCrushBonus > 0;
		}, 5000));
		// One crash gives a bonus of 100 and leaves a clone named wreck_ plus that colour.
		Assert.Equal(100, GlobalDefinitions.intTotalCrushBonus);
		GameObject wreck = GameObject.Find("wreck_" + colour + "(Clone)");
		Assert.NotNull(wreck);
		Assert.True(Player.animation.IsPlaying("obstacle"));
		Do("frames 5");
		// Five frames after the crash the speed is 0.4; it climbs back to exactly TopSpeed and the
		// wreck is removed, each within 300 steps.
		Assert.Equal(0.4f, Car.IncreaseMotSpeed1);
		Assert.True(Until(() => Car.IncreaseMotSpeed1 == GlobalDefinitions.TopSpeed, 300));
		Assert.True(Until(() => !wreck, 300));
	}

	[Fact]
	public void FuelFallsACanAppearsInAnotherLaneAndAddsFuelAndAtZeroTheRaceEndsAndTheGaugeHides()
	{
		Race(control: "buttons");
		int left = GlobalDefinitions.intDistLeftWithFuel;
		Do("frames 10");
		Assert.True(GlobalDefinitions.intDistLeftWithFuel < left);
		Transform empty = GlobalDefinitions.goFuelEmptyMileStone.transform;
		// The empty milestone 1250 ahead brings a fuel can, which lies off the middle lane the car
		// drives in.
		empty.position = new Vector3(0, 0, Player.position.z + 1250);
		Assert.True(Until(() => GameObject.Find("FuelEnergy(Clone)"), 50));
		float lane = GameObject.Find("FuelEnergy(Clone)").transform.position.x;
		Assert.NotEqual(0, lane);
		SteerTo(lane);
		float before = empty.position.z;
		// Picking the can up pushes the empty milestone 5000 further; one frame later the gauge
		// shows fuel5, matching intCurrentFuelIndex.
		Assert.True(Until(() => empty.position.z == before + 5000, 500));
		Do("frames 1");
		Assert.Equal("fuel" + GlobalDefinitions.intCurrentFuelIndex, TimerControlScript.goGuiEnergyBar.guiTexture.texture.name);
		Assert.Equal(5, GlobalDefinitions.intCurrentFuelIndex);
		// The milestone 20 ahead runs the fuel out: time stops, the gauge hides and fuel_green
		// becomes transparent.
		empty.position = new Vector3(0, 0, Player.position.z + 20);
		Assert.True(Until(() => Host.Labels.Contains("Fuel finished !!!"), 200));
		Assert.Equal(0, Time.timeScale);
		Assert.False(TimerControlScript.goGuiEnergyBar.active);
		Assert.Equal(0, GameObject.Find("fuel_green").guiTexture.color.a);
	}

	[Fact]
	public void ClockCountsDownATimePickUpAddsFiveSecondsAndAtTheEndTimeIsUp()
	{
		Race(control: "buttons");
		float seconds = TimerControlScript.seconds;
		Do("frames 10");
		Assert.True(TimerControlScript.seconds < seconds);
		// With 7.9 seconds left the time pick-up appears within 10 steps.
		TimerControlScript.seconds = 7.9f;
		Assert.True(Until(() => GlobalDefinitions.goTimeGain, 10));
		SteerTo(GlobalDefinitions.goTimeGain.transform.position.x);
		float left = TimerControlScript.seconds;
		// Each step stores the current count in left, so the first clause holds only for a rise of
		// more than 4 within one step, as the +5 pick-up gives; the wait also ends once the count
		// drops below zero.
		Assert.True(Until(() => TimerControlScript.seconds > left + 4 || (left = TimerControlScript.seconds) < 0, 600));
		Assert.False(GlobalDefinitions.goTimeGain);
		// 1.2 seconds run out within 200 steps and show Time up.
		TimerControlScript.seconds = 1.2f;
		Assert.True(Until(() => Host.Labels.Contains("Time up !!!"), 200));
	}

	[Fact]
	public void PassingTheMilestoneRaisesTheLevelRestartsTheClockAndPlacesTheNextOne()
	{
		Race();
		Assert.Equal(1, TimerControlScript.Levels);
		// Level 1 shows 4000 to the milestone; after passing it the clock is back near 35 and the
		// next milestone lies 4990 to 5000 ahead, the ranges allowing for a frame of driving.
		Assert.Equal("   Distance = 4000", ((TextMesh)GameObject.Find("UsernameText").GetComponent(typeof(TextMesh))).text);
		Assert.True(Until(() => TimerControlScript.Levels == 2, 5000));
		Assert.InRange(TimerControlScript.seconds, 34.9f, 35);
		Assert.InRange(GlobalDefinitions.goMileStone.transform.position.z - Player.position.z, 4990, 5000);
	}

	[Fact]
	public void TrafficCapRisesOnlyOnEveryNthLevelFromTheFirstLevelOn()
	{
		Race();
		// Level 4 gives a cap of 3 and level 5 a cap of 7.
		TimerControlScript.Levels = 4;
		Do("frames 1");
		Assert.Equal(3, TrafficCap());
		TimerControlScript.Levels = 5;
		Do("frames 1");
		Assert.Equal(7, TrafficCap());
	}

	[Fact]
	public void DisplayShowsLevelTwoDigitSecondsScoreDistanceAndHurryUp()
	{
		Race();
		Do("frames 100");
		string shown = Do("frames 1");
		// The level, the score as camera z over 100 cut to an int (z 1234 shows 12) and the
		// floored distance with "  M" are drawn.
		Assert.Contains("label 1\n", shown);
		Assert.Contains("label " + (int)(Camera.position.z / 100) + "\n", shown);
		Assert.Contains("label " + Mathf.FloorToInt(SphereAdd.DistOfCar) + "  M\n", shown);
		Assert.DoesNotContain("[hurryup]", shown);
		// Under ten seconds the clock pads to two digits, 9.5 showing 09, and the hurry-up label
		// appears.
		TimerControlScript.seconds = 9.5f;
		shown = Do("frames 1");
		Assert.Contains("label 09\n", shown);
		Assert.Contains("label [hurryup]", shown);
	}

	[Fact]
	public void PauseFreezesTheRaceAndResumeGoesOn()
	{
		Race();
		// The pause button at (400,730) stops time and the car; a second click resumes.
		Do("click 400 730", "frames 10");
		Assert.Equal(0, Time.timeScale);
		float z = Player.position.z;
		Do("frames 20");
		Assert.Equal(z, Player.position.z);
		Do("click 400 730", "frames 5");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Player.position.z > z);
	}

	[Fact]
	public void QuitAsksAndCancelPlaysOnWhileOkGoesToTheMenu()
	{
		Race();
		// The quit button at (300,730) asks first and stops time, and Cancel resumes the race.
		Assert.Contains("[alert] Are you sure?", Do("click 300 730"));
		Assert.Equal(0, Time.timeScale);
		Assert.StartsWith("scene mainScene", Do("answer Cancel"));
		Assert.Equal(1, Time.timeScale);
		// Cancel while paused leaves the race paused.
		Do("click 400 730", "frames 10", "click 300 730", "answer Cancel", "frames 10");
		Assert.Equal(0, Time.timeScale);
		Do("click 300 730");
		// Ok shows the pause_menu ad and loads the menu scene.
		string shown = Do("answer Ok");
		Assert.Contains("[ad] pause_menu", shown);
		Assert.Contains("Loaded scene showlogo", shown);
	}

	[Fact]
	public void SoundButtonTurnsTheRaceSoundOffAndOn()
	{
		Race();
		AudioSource music = GameObject.Find("BgSound1").audio;
		Assert.True(music.isPlaying);
		// The sound button at (620,730) toggles soundOnOff and the race music; turning it on is
		// checked after one frame.
		Do("click 620 730");
		Assert.Equal(0, showLogo.soundOnOff);
		Assert.False(music.isPlaying);
		Do("click 620 730", "frames 1");
		Assert.Equal(1, showLogo.soundOnOff);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void SpeedUpDoublesTheTopSpeedAndHalvesItBack()
	{
		Race();
		Do("frames 60");
		// After the countdown the speed button doubles 3.5 to 7 and sets the car's speed to match;
		// a second click halves both.
		Do("click 700 730");
		Assert.Equal(7, GlobalDefinitions.TopSpeed);
		Assert.Equal(7, Car.IncreaseMotSpeed1);
		Do("click 700 730");
		Assert.Equal(3.5f, GlobalDefinitions.TopSpeed);
		Assert.Equal(3.5f, Car.IncreaseMotSpeed1);
	}

	[Fact]
	public void GameOverSubmitAsksForANameAndOpensTheTableAndPlayAgainRacesAgain()
	{
		GameOver();
		// Submit at (400,515) asks for a name; the padded answer is kept trimmed and opens
		// HighScore2.
		Assert.Contains("[prompt] Enter your name", Do("click 400 515"));
		Assert.StartsWith("scene HighScore2", Do("answer   Bob  "));
		Assert.Equal("Bob", HighScoreStore1.playerName);
		GameOver();
		// Play again at (600,515) restarts with time running and bonus 0; 60 frames later the
		// signal is 4 and the clock 35, and the car then moves.
		Assert.StartsWith("scene mainScene", Do("click 600 515"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, GlobalDefinitions.intTotalCrushBonus);
		Do("frames 60");
		Assert.Equal(4, Car.SignalValue);
		Assert.Equal(35, TimerControlScript.seconds);
		Do("frames 300");
		Assert.True(Player.position.z > 0);
	}

	[Fact]
	public void NameIsTrimmedBlankBecomesUnknownAndLongIsCutToFifteen()
	{
		// A blank name becomes Unknown and a 20-letter one keeps its first 15.
		foreach ((string typed, string kept) in new[] { ("", "Unknown"), ("Abcdefghijklmnopqrst", "Abcdefghijklmno") })
		{
			GameOver();
			Do("click 400 515", "answer " + typed);
			Assert.Equal(kept, HighScoreStore1.playerName);
		}
	}

	[Fact]
	public void GameOverWaitsUntilTheJumpHasLandedBeforeShowingTimeUp()
	{
		Race();
		// With one second left a jump starts; the ending is shown only once the jump has landed.
		TimerControlScript.seconds = 1.0f;
		Do("touch 512 400");
		Assert.True(Player.animation.IsPlaying("jump"));
		Assert.DoesNotContain("Game Over!", Host.Labels);
		Assert.True(Until(() => Host.Labels.Contains("Time up !!!"), 100));
		Assert.False(Player.animation.IsPlaying("jump"));
	}

	[Fact]
	public void LaneSnapPutsTheCarOnTheNearestLaneAndLeavesItOffTheRoad()
	{
		Race();
		Car drive = Script<Car>("Car");
		// ControlXPosition snaps to the nearest of -9, 0 and 9: 4.1 goes to 0 and ±13 to ±9, while
		// 20 is left as it is.
		foreach ((float from, float to) in new[] { (4.1f, 0f), (-13f, -9f), (13f, 9f), (20f, 20f) })
		{
			Player.position = new Vector3(from, Player.position.y, Player.position.z);
			drive.ControlXPosition();
			Assert.Equal(to, Player.position.x);
		}
	}

	[Fact]
	public void FuelGaugeShowsOneTextureForEachThousandLeft()
	{
		Race();
		Do("frames 60");
		// Speed 0 holds the car still so each set distance stays exact: 9001 ahead shows fuel9,
		// while a whole 9000 already shows the lower fuel8.
		Car.IncreaseMotSpeed1 = 0;
		foreach ((float left, int index) in new[] { (9001f, 9), (9000f, 8) })
		{
			GlobalDefinitions.goFuelEmptyMileStone.transform.position = new Vector3(0, 0, Player.position.z + left);
			Host.Frame();
			Assert.Equal("fuel" + index, TimerControlScript.goGuiEnergyBar.guiTexture.texture.name);
		}
	}

	[Fact]
	public void SceneryFollowsTheCarAndWhatFallsBehindIsRemoved()
	{
		Race(control: "buttons");
		float offset = Script<AnimatedTextureUV>("Ground").offset.y;
		// A lane change spawns a CarShiftSound clone, gone 400 frames later along with the first
		// MileStone; by then the ground texture has scrolled, the camera is 40 behind the car and
		// the shadow tracks it in x and z.
		Do("click 60 370", "frames 1");
		Assert.NotNull(GameObject.Find("CarShiftSound(Clone)"));
		Do("frames 400");
		Assert.Null(GameObject.Find("CarShiftSound(Clone)"));
		Assert.Null(GameObject.Find("MileStone"));
		Assert.NotEqual(offset, Script<AnimatedTextureUV>("Ground").offset.y);
		Assert.Equal(Player.position.z - 40, Camera.position.z);
		Transform shadow = GameObject.Find("MainCarShadow1").transform;
		Assert.Equal(Player.position.x, shadow.position.x);
		Assert.Equal(Player.position.z, shadow.position.z);
		GameObject[] road = GameObject.FindGameObjectsWithTag("Untagged").Where(o => o.name == "TestingRoad1(Clone)").ToArray();
		// Road pieces reach more than 4000 ahead of the camera and none lie more than 2000 behind
		// it.
		Assert.True(road.Max(o => o.transform.position.z) > Camera.position.z + 4000);
		Assert.True(road.All(o => o.transform.position.z > Camera.position.z - 2000));
		GlobalDefinitions.goFuelEmptyMileStone.transform.position = new Vector3(0, 0, Player.position.z + 1250);
		Assert.True(Until(() => GameObject.Find("FuelEnergy(Clone)"), 50));
		GameObject can = GameObject.Find("FuelEnergy(Clone)");
		// A fuel can left untaken is removed after the car passes it.
		Assert.True(Until(() => !can, 400));
	}
}
