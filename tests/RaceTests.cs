/*
 * Runs the race scene "tank_simulator" through SceneTest's StartRace, which chooses the level and
 * mode and clicks past the goal panel. The tests then drive the race with click, drag, gate
 * "enter"/"leave", "collide" and "wait" lines. Results are read from the scene objects, from
 * labels, from saved prefs and from static fields such as cube3, gamefinishScripts, GameConstant
 * and coding.levelClicked. Lap drives 20 rounds of gates followed by the finish line, and the lap,
 * finish and star checks build on it.
 */
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest {
	[Fact]
	public void R1_TheSavedCarShowsItsModelAndTheCameraButtonSwitches () {
		PlayerPrefs.SetInt("car", 2);
		StartRace(1);
		Assert.NotNull(Find("car/tank2"));
		Assert.Null(Find("car/tank1"));
		Run("click cameraBtn");
		Assert.Null(Find("backCam"));
		Assert.NotNull(Find("car/frontCam"));
		Run("click cameraBtn");
		Assert.NotNull(Find("backCam"));
		Assert.Null(Find("car/frontCam"));
	}

	[Fact]
	public void R2_TheMenuModeSetsTheControls () {
		// Mode 0 shows the steering wheel with the brake at x 0.09; mode 1 hides the wheel and
		// moves the brake to x -2.6.
		StartRace(1, 0);
		Assert.NotNull(Find("steering"));
		Assert.Equal(0.09f, Find("brake").transform.localPosition.x);
		StartRace(1, 1);
		Assert.Null(Find("steering"));
		Assert.Equal(-2.6f, Find("brake").transform.localPosition.x);
	}

	[Fact]
	public void R3_AtTheEndOfTheCountdownTheTimeOutPanelStopsTheTank () {
		StartRace(1);
		UILabel clock = Find("clock").GetComponent<UILabel>();
		// The timeout is expected between 177 and 178.5 seconds after the goal panel. Once it
		// fires, time scale 0 freezes the clock, so the label does not change during one more
		// second.
		Run("wait 177");
		Assert.Null(Find("crashPanel"));
		Run("wait 1.5");
		Assert.NotNull(Find("GameOverPanel/crashPanel"));
		Assert.Null(Find("HUD"));
		Assert.False(Find("car").GetComponent<CarControllerV2>().enabled);
		Assert.Equal(0f, Time.timeScale);
		string frozen = clock.text;
		Run("wait 1");
		Assert.Equal(frozen, clock.text);
	}

	[Fact]
	public void R4_PausePlaySoundAndMusic () {
		PlayerPrefs.SetInt("music", 1);
		StartRace(1);
		Assert.True(Find("music").GetComponent<AudioSource>().enabled);
		Assert.Equal(0f, AudioListener.volume);
		// Each sound button turns the volume on or off and saves "snd". The pause button sets time
		// and volume to 0, and the play button restores both.
		Run("click SoundOff");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("snd"));
		Assert.Null(Find("SoundOff"));
		Run("click PauseBtn");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Null(Find("PauseBtn"));
		Run("click PlayBtn");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Run("click SoundOn");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("snd"));
		// Turning music off mid-race disables the music within 0.1 seconds, so the pref is read
		// again while the race runs.
		PlayerPrefs.SetInt("music", 0);
		Run("wait 0.1");
		Assert.False(Find("music").GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void R5_TheSpeedLabelShowsWholeKmHAndTheClockRuns () {
		StartRace(1);
		string start = Text("clock");
		Run("wait 2.5");
		float speed = Find("car").GetComponent<CarControllerV2>().Speed;
		Assert.InRange(speed, 20f, 80f);
		// The label shows the speed cut to whole km/h; for example, 43.8 is shown as "43 Km/h".
		Assert.Equal((int)speed + " Km/h", Text("speed"));
		Assert.NotEqual(start, Text("clock"));
		Assert.StartsWith("0:0:04:", Text("clock"));
	}

	[Fact]
	public void R6_TheDraggedWheelIsClampedPublishedAndSpinsBackAndTheTankSteers () {
		StartRace(1);
		// A quarter turn from (0,100) to (100,0) sets the wheel to z 270 and publishes 90/500 =
		// 0.18 in "set". Six more quarter turns would bring the total to 630 degrees, which is
		// clamped at 500 so that "set" is 1.
		Run("press steering 0 100", "drag steering 100 0");
		Assert.Equal(270f, Find("steering").transform.rotation.eulerAngles.z, 2);
		Assert.Equal(90f / 500, PlayerPrefs.GetFloat("set"), 3);
		Run("drag steering 1 -100", "drag steering -100 0", "drag steering 0 100", "drag steering 100 0", "drag steering 1 -100", "drag steering -100 0");
		Assert.Equal(1f, PlayerPrefs.GetFloat("set"));
		Run("wait 1");
		Assert.InRange(Find("car").transform.rotation.eulerAngles.y, 30f, 90f);
		// Releasing the wheel brings "set" back to 0 and the wheel back to no rotation within a
		// second.
		Run("release steering", "wait 1");
		Assert.Equal(0f, PlayerPrefs.GetFloat("set"));
		Assert.Equal(Quaternion.identity, Find("steering").transform.rotation);
	}

	[Fact]
	public void R7_GatesInOrderCountTheWrongOrderShowsThePopupAndEachGateSavesTheRespawn () {
		StartRace(1);
		// Turning gate "33" by 90 degrees is expected to show up as cube3.angle.
		Find("33").transform.localRotation = Quaternion.Euler(0, 90, 0);
		Run("enter gate1", "leave gate1", "enter gate2", "leave gate2", "enter 33", "leave 33");
		Assert.Equal(90f, cube3.angle, 3);
		Assert.Equal(0, gamefinishScripts.laps);
		Assert.Equal(1, cube3.righWayCounter);
		Assert.Equal(300f, Find("respawn").transform.position.z);
		// Entering "33" again out of order shows the wrong-way popup. Gate1 moves the respawn to z
		// 100, but the popup stays until gate2 is entered.
		Run("enter 33", "leave 33");
		Assert.NotNull(Find("HUD/wrongWay"));
		Run("enter gate1", "leave gate1");
		Assert.Equal(100f, Find("respawn").transform.position.z);
		Assert.NotNull(Find("HUD/wrongWay"));
		Run("enter gate2");
		Assert.Null(Find("HUD/wrongWay"));
	}

	[Fact]
	public void R8_ThreeLapsShowTheFinishPanelUnlockTheNextLevelAndSaveTheStars () {
		// Every level starts with 2 saved stars. After level 4 is finished, its entry in the list
		// (the fourth) becomes 1, "level" becomes 5 and "l4star" is 1 or 2.
		PlayerPrefs.SetString("starData", "2|2|2|2|2|2|2|2|2");
		StartRace(4);
		Lap();
		Assert.Equal("1/3", Text("laps"));
		Assert.Equal("Your First Lap Completed", Text("lapPopup"));
		Run("wait 1", "enter finish", "wait 1.1");
		Assert.NotNull(Find("lapPopup"));
		Run("wait 1");
		Assert.Null(Find("lapPopup"));
		Lap();
		Assert.Equal("2/3", Text("laps"));
		Lap();
		Assert.NotNull(Find("GameOverPanel/finishPanel"));
		Assert.Equal("1", Text("position"));
		Assert.Equal("0%", Text("damage"));
		Assert.NotNull(Find("GameOverPanel/reloadBtn"));
		Assert.Null(Find("car"));
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
		Assert.Equal("2|2|2|1|2|2|2|2|2", PlayerPrefs.GetString("starData"));
		int stars = PlayerPrefs.GetInt("l4star");
		Assert.InRange(stars, 1, 2);
		Run("click mainmenuBtn", "click startGame", "click wheel");
		Assert.NotNull(Find("4/1/3"));
		Assert.Equal(stars == 2, Find("4/2/2") != null);
		Assert.Null(Find("5/lock"));
		// Finishing level 1 afterwards must not lower the unlocked level from 5.
		StartRace(1);
		Lap();
		Lap();
		Lap();
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void ALapNeedsTwentyGateEntriesSinceTheLastCrossing () {
		StartRace(1);
		// Nineteen rounds of gates before the finish line do not count as a lap. Twenty further
		// rounds do, since the count restarts at each crossing.
		Lap(19);
		Assert.Equal("", Text("laps"));
		Lap(20);
		Assert.Equal("1/3", Text("laps"));
	}

	[Fact]
	public void LevelNineHidesReloadOnTheFinishPanel () {
		StartRace(9);
		Lap();
		Lap();
		Lap();
		Assert.NotNull(Find("GameOverPanel/finishPanel"));
		Assert.Null(Find("GameOverPanel/reloadBtn"));
		Assert.Equal(10, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void R9_ShellsHitTargetsUntilTheLevelsGoalShowsTheCongratulation () {
		// At level 3 the goal is 5 objects. A shell that hits "Cube" destroys both objects but
		// does not count toward the goal. The five target hits reach the goal and set gameFinish,
		// and the congratulation appears between 2.4 and 2.6 seconds later.
		coding.levelClicked = 3;
		Host.Start("tank_simulator");
		Run("wait 1.4");
		Assert.Null(Find("goalPanel"));
		Run("wait 0.2");
		Assert.Equal("You Havae to  Shot 5 Objects", Text("goalText"));
		Assert.Equal(0f, Time.timeScale);
		Run("click yesBtn", "collide shell1 Cube");
		Assert.Null(Find("Cube"));
		Assert.Null(Find("shell1"));
		Assert.Equal(0, GameConstant._destroyObjectCount);
		for (int i = 2; i <= 6; i++) Run("collide shell" + i + " target" + i);
		Assert.Equal(5, GameConstant._destroyObjectCount);
		Assert.Null(Find("target6"));
		Assert.NotNull(Find("explosion(Clone)"));
		Assert.True(GameConstant.gameFinish);
		Run("wait 2.4");
		Assert.Null(Find("goalPanel"));
		Run("wait 0.2");
		Assert.NotNull(Find("goalPanel/congratulation"));
		Assert.Null(Find("goalPanel/goalText"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void AboveLevelFiveTheGoalIsTheLevelNumber () {
		coding.levelClicked = 7;
		Host.Start("tank_simulator");
		Run("wait 1.6");
		Assert.Equal("You Havae to  Shot 7 Objects", Text("goalText"));
		Run("click yesBtn");
		// At level 7 the goal is 7 hits, so six are not enough.
		for (int i = 1; i <= 6; i++) Run("collide shell" + i + " target" + i);
		Assert.False(GameConstant.gameFinish);
		Run("collide shell7 target7");
		Assert.True(GameConstant.gameFinish);
	}

	[Fact]
	public void R10_ResetMainMenuNextReloadAndMoreGames () {
		StartRace(3);
		// After one hit, reset reloads "GamePlay" and brings the destroyed count back to 0.
		Run("collide shell1 target1", "click reset");
		Assert.Equal("GamePlay", Engine.sceneName);
		Assert.Equal(0, GameConstant._destroyObjectCount);
		Run("click MoreGBtn");
		Assert.Contains("OpenURL market://", output.ToString());
		Run("click mainmenuBtn");
		Assert.Equal("menu", Engine.sceneName);
		foreach (string button in new[] { "nextBtn", "reloadBtn" }) {
			StartRace(3);
			// baseTime is set to 1 before waiting 1.1 seconds, and then each button is clicked.
			// "nextBtn" moves levelClicked from 3 to 4 and "reloadBtn" keeps it at 3; both restore
			// time scale 1 and load "loading".
			NewBehaviourScript1.baseTime = 1;
			Run("wait 1.1", "click " + button);
			Assert.Equal(button == "nextBtn" ? 4 : 3, coding.levelClicked);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("loading", Engine.sceneName);
		}
	}
}
