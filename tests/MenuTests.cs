/*
 * Runs the "menu", "select" and "loadingPage" scenes through Host and checks their tweens, panels,
 * settings, saved prefs and printed output. Prefs are set before Host.Start wherever a scene reads
 * them when it starts. "wait" lines advance scaled time, so tween positions and ad timings are
 * checked on both sides of a moment, for example still 0 at 1.3 seconds and -1 after 3.3.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void M1_StartTweensButtonsAppliesSettingsAndRegistersUnlockedLevels () {
		// Music is on and two levels are unlocked. With no "snd" pref saved, the volume is
		// expected to start at 0 while the background sound is still enabled.
		PlayerPrefs.SetInt("music", 1);
		PlayerPrefs.SetInt("level", 2);
		Host.Start("menu");
		Assert.True(Find("bgSnd").GetComponent<AudioSource>().enabled);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1f, Find("startGame").transform.localScale.x);
		// At 1.3 seconds the start button's scale tween has finished, but the slide of "leftmove"
		// has not yet moved it.
		Run("wait 1.3");
		Assert.Equal(210f, Find("startGame").transform.localScale.x);
		Assert.Equal(0f, Find("leftmove").transform.localPosition.x);
		Run("wait 2");
		Assert.Equal(100f, Find("help").transform.localScale.x);
		Assert.Equal(-1f, Find("leftmove").transform.localPosition.x);
		// The last argument compares to 4 decimal places, because the tween ends on a float that
		// is not exact.
		Assert.Equal(-0.4f, Find("centermove").transform.localPosition.y, 4);
		GameObject[] levels = Object.FindObjectsOfType<coding>()[0].levels;
		// With "level" at 2, only the first two level buttons get a click listener, so index 1 has
		// one and index 2 does not.
		Assert.NotNull(levels[1].GetComponent<UIEventListener>());
		Assert.Null(levels[2].GetComponent<UIEventListener>());
	}

	[Fact]
	public void M2_PanelsOpenAndReturnToTheMainPanelWithTheTweens () {
		Host.Start("menu");
		// Waiting 4 seconds lets the opening tweens finish before the first click.
		Run("wait 4", "click startGame");
		Assert.Null(Find("mainPnl"));
		Assert.NotNull(Find("chooseModePnl"));
		Run("click back");
		Assert.NotNull(Find("mainPnl"));
		Assert.Null(Find("chooseModePnl"));
		// Going back restarts the opening tweens from scale 1, as the next wait shows.
		Assert.Equal(1f, Find("startGame").transform.localScale.x);
		Run("wait 1.3");
		Assert.Equal(210f, Find("startGame").transform.localScale.x);
		foreach (string[] open in new[] { new[] { "setting", "settingPnl" }, new[] { "help", "helpPnl" }, new[] { "exit", "exitPnl" } }) {
			Run("click " + open[0]);
			Assert.NotNull(Find(open[1]));
			Assert.Null(Find("mainPnl"));
			// The exit panel closes with "no" instead of "back". The lines after the loop check
			// that "mainmenu" also returns to the main panel, and that "yes" prints Quit and
			// removes the panel.
			Run(open[0] == "exit" ? "click no" : "click back");
			Assert.NotNull(Find("mainPnl"));
			Assert.Null(Find(open[1]));
		}
		Run("click exit", "click mainmenu");
		Assert.NotNull(Find("mainPnl"));
		Assert.Null(Find("exitPnl"));
		Run("click exit", "click yes");
		Assert.Contains("Quit", output.ToString());
		Assert.Null(Find("mainPnl"));
	}

	[Fact]
	public void M3_SettingsFlipTheirValueAndSpritesBothWays () {
		Host.Start("menu");
		Run("click setting");
		Assert.True(Find("soundBtn/off").GetComponent<UISprite>().enabled);
		// With no prefs saved, each toggle starts off. One click on each turns it on, sets its
		// pref to 1 and swaps the on and off sprites; the second round of clicks turns sound and
		// music off again.
		Run("click soundBtn", "click musicBtn", "click vibrateBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("snd"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Find("bgSnd").GetComponent<AudioSource>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("vib"));
		foreach (string toggle in new[] { "soundBtn", "musicBtn", "vibrateBtn" }) {
			Assert.True(Find(toggle + "/on").GetComponent<UISprite>().enabled);
			Assert.False(Find(toggle + "/off").GetComponent<UISprite>().enabled);
		}
		Run("click soundBtn", "click musicBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("snd"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Find("bgSnd").GetComponent<AudioSource>().enabled);
		Assert.False(Find("musicBtn/on").GetComponent<UISprite>().enabled);
	}

	[Fact]
	public void M4_ModeOpensTheLevelPanelWithLocksAndStarsAndSavesTheMode () {
		// Three levels are unlocked, level 1 has 2 stars saved and level 3 has 3. The finds below
		// check which lock and star objects under each level are active.
		PlayerPrefs.SetInt("level", 3);
		PlayerPrefs.SetInt("l1star", 2);
		PlayerPrefs.SetInt("l3star", 3);
		Host.Start("menu");
		Run("click startGame", "click Acci");
		Assert.Equal(1, PlayerPrefs.GetInt("gameMode"));
		Assert.Null(Find("3/lock"));
		Assert.NotNull(Find("4/lock"));
		Assert.NotNull(Find("1/1/3"));
		Assert.NotNull(Find("1/2/2"));
		Assert.Null(Find("1/3/1"));
		Assert.Null(Find("2/1/3"));
		Assert.NotNull(Find("3/3/1"));
		// "Acci" saves game mode 1 and "wheel" saves mode 0.
		Run("click back", "click startGame", "click wheel");
		Assert.Equal(0, PlayerPrefs.GetInt("gameMode"));
	}

	[Fact]
	public void M5_ARegisteredLevelLoadsTheLoadingPageAnUnregisteredOneDoesNothing () {
		PlayerPrefs.SetInt("level", 2);
		Host.Start("menu");
		// Level 3 is not unlocked when "level" is 2, so its click leaves the scene and
		// levelClicked at the 0 that SceneTest sets.
		Run("click startGame", "click wheel", "click 3");
		Assert.Equal("menu", Engine.sceneName);
		Assert.Equal(0, coding.levelClicked);
		Run("click 2");
		Assert.Equal(2, coding.levelClicked);
		Assert.Equal("loadingPage", Engine.sceneName);
	}

	[Fact]
	public void M6_MoreGamesOpensTheStore () {
		Host.Start("menu");
		Run("click moreGameBtn");
		Assert.Contains("OpenURL market://", output.ToString());
	}

	[Fact]
	public void T1_RightAndLeftSlideTheContainerAndSaveTheCarButNotPastTheEnds () {
		Host.Start("select");
		GameObject right = Find("right");
		// After one "right" the saved car is 2. At 0.5 seconds the container is partway along its
		// slide, and by 1.1 seconds it rests at 45.7.
		Run("click right", "wait 0.5");
		Assert.Equal(2, PlayerPrefs.GetInt("car"));
		Assert.InRange(Find("container").transform.localPosition.z, 0.1f, 45f);
		Run("wait 0.6");
		Assert.Equal(45.7f, Find("container").transform.localPosition.z, 4);
		// OnClick is sent straight to the object kept before the first click. Because the car is
		// already the last one, the position must not change.
		Engine.Send(right, "OnClick");
		Run("wait 1.1");
		Assert.Equal(45.7f, Find("container").transform.localPosition.z, 4);
		Run("click left", "wait 1.1");
		Assert.Equal(1, PlayerPrefs.GetInt("car"));
		Assert.Equal(0f, Find("container").transform.localPosition.z);
		Assert.Null(Find("left"));
	}

	[Fact]
	public void T2_PlayLoadsTheLoadingPageAndBackTheMenu () {
		Host.Start("select");
		Run("click Play");
		Assert.Equal("loadingPage", Engine.sceneName);
		Host.Start("select");
		Run("click back");
		Assert.Equal("menu", Engine.sceneName);
	}

	[Fact]
	public void L1_LoadingShowsTheAdsThenSwitchesToTheRace () {
		Host.Start("loadingPage");
		Assert.Contains("Ad: banner shown", output.ToString());
		Assert.Contains("Ad: banner hidden", output.ToString());
		// The interstitial is expected between 3.9 and 4.1 seconds, and the switch to the race
		// between 5.5 and 5.8 seconds.
		Run("wait 3.9");
		Assert.DoesNotContain("interstitial", output.ToString());
		Run("wait 0.2");
		Assert.Contains("Ad: interstitial shown", output.ToString());
		Run("wait 1.4");
		Assert.Equal("loadingPage", Engine.sceneName);
		Run("wait 0.3");
		Assert.Equal("tank_simulator", Engine.sceneName);
		Host.Start("loadingPage");
		// With the interstitial component removed, the switch must still happen within 5.6
		// seconds.
		Object.Destroy(Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>());
		Run("wait 5.6");
		Assert.Equal("tank_simulator", Engine.sceneName);
	}
}
