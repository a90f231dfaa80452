/*
 * Each test resets the shared statics, then calls Program.Main with scene names, NAME=NUMBER
 * settings and taps, and checks the scene left loading, the console text, the open scene's objects
 * and the saved prefs. Scene objects and prefs are static, so a later Main call in one test
 * carries on from where the earlier one left off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Drives the example as a user would; one class, as the tests share static state.
public class PageTests {

	StringWriter printed = new StringWriter();

	public PageTests () {
		Status.currentlevel = 1;
		Status.pointsScore = Status.bonus = Status.headShotsScore = 0;
		PlayerPrefs.saved.Clear();
		MenuPage.showedtimes = 0;
		// Each instance captures the console afresh, so Printed sees only this test's output.
		Console.SetOut(printed);
	}

	/// <summary>
	/// Checks the last level requested during the run, whether or not it is a page.
	/// </summary>
	void Loads (string level, params string[] args) {
		Program.Main(args);
		Assert.Equal(level, Application.loadedLevelName);
	}

	void Printed (params string[] lines) {
		Assert.All(lines, line => Assert.Contains(line, printed.ToString()));
	}

	static GameObject Find (string name) {
		return GameObject.scene.First(o => o.name == name);
	}

	static void Saved (int unlocked, int guns) {
		Assert.Equal(unlocked, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(guns, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
	}

	[Fact]
	public void MainMenu () {
		Loads("MenuPage", "MenuPage", "MoregamesBtn");
		Printed("ad MENU", "ad more games");
		// Open runs three seconds of frames first, so these read what Update has left.
		Assert.Equal(1, Find("menuBg").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(1, Find("PlayBtn").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(0, Find("title").transform.position.x);
		Assert.All(new[] { "MoregamesBtn", "StoreBtn", "SettingBtn" }, name => Assert.Equal(-3.25f, Find(name).transform.position.y));
		Saved(1, 1);
		// Read from saved rather than GetInt, since GetInt gives 0 for a stored float.
		Assert.Equal(100f, PlayerPrefs.saved[GameEnums.playerHealth]);
		// No scene argument, so the tap lands on the menu still open from the previous call.
		Loads("SettingPage", "SettingBtn");
		Loads("Store", "MenuPage", "StoreBtn");
		Loads("UpgradePage", "MenuPage", "PlayBtn");
		// MenuPage opened three times in this test, counting from the constructor's zero.
		Assert.Equal(3, MenuPage.showedtimes);
	}

	[Fact]
	public void MainMenuKeepsWhatWasSavedButHealth () {
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 5);
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 3);
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 20);
		Program.Main(new[] { "MenuPage" });
		Saved(5, 3);
		Assert.Equal(100f, PlayerPrefs.saved[GameEnums.playerHealth]);
	}

	[Fact]
	public void Settings () {
		Loads("MenuPage", "SettingPage", "Moregamesbtn", "Homebtn");
		Printed("logoBg shown, sprite on, alpha 1", "Homebtn shown, sprite on, alpha 1, at (8, -2.15)", "ad more games");
	}

	[Fact]
	public void MissionSelect () {
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 3);
		// With three unlocked, level4 stays hidden on top of lock4, whose collider is still
		// enabled. The tap on level4 therefore hits lock4, and the page staying loaded shows that
		// a locked level opens nothing.
		Loads("MissionSelectPage1", "MissionSelectPage1", "level4", "moregames");
		Printed("ad more games");
		Assert.True(Find("level3").activeSelf);
		Assert.False(Find("lock3").GetComponent<SpriteRenderer>().enabled || Find("lock3").GetComponent<BoxCollider>().enabled);
		Assert.False(Find("level4").activeSelf);
		Assert.True(Find("lock4").GetComponent<BoxCollider>().enabled);
		Loads("level3", "level3");
		Loads("MenuPage", "MissionSelectPage1", "homebtn");
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12);
		Loads("level12", "MissionSelectPage1", "level12");
	}

	[Fact]
	public void LevelComplete () {
		Loads("level3", "currentlevel=3", "pointsScore=120", "bonus=30", "headShotsScore=4", "LevelCompletPage", "moregames", "sharebtn", "retrybtn");
		Printed("ad LEVEL_COMPLETE", "label 120 at (914, 393)", "label 30 at (914, 560)", "label 4 at (914, 706)", "ad more games", "share sheet");
		Assert.Equal(4, Status.currentlevel);
		Loads("UpgradePage", "LevelCompletPage", "nextbtn");
		Loads("MenuPage", "LevelCompletPage", "homeBtn");
	}

	/// <summary>
	/// With three unlocked and one gun, finishing level 3 leaves four and two. With eight and five,
	/// both stay as they were.
	/// </summary>
	[Theory]
	[InlineData(3, 3, 1, 4, 2)]
	[InlineData(3, 8, 5, 8, 5)]
	[InlineData(4, 5, 2, 5, 2)]
	[InlineData(6, 1, 2, 7, 3)]
	[InlineData(8, 1, 3, 9, 4)]
	[InlineData(10, 1, 4, 11, 5)]
	public void LevelCompleteRaisesUnlocksAndGunsButNeverLowersThem (int finished, int unlocked, int guns, int unlockedAfter, int gunsAfter) {
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, unlocked);
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, guns);
		Program.Main(new[] { "currentlevel=" + finished, "LevelCompletPage" });
		Saved(unlockedAfter, gunsAfter);
	}

	[Fact]
	public void LevelFail () {
		Loads("level5", "currentlevel=5", "LevelFailPage", "moregames", "Retrybtn");
		Printed("ad LEVEL_FAIL", "ad more games");
		Loads("MenuPage", "LevelFailPage", "homebtn");
	}

	[Fact]
	public void LoadingLoadsTheNamedLevel () {
		Loading.levelName = "level7";
		// Loading's Start asks for level7 while it opens, so Main's loop opens level7 next. That
		// scene is not a page, so it is only printed.
		Loads("level7", "Loading");
	}
}
