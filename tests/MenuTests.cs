/*
 * Runs the menu scene (scene 0) through Play and checks the first-run quality choice and its saved
 * PerformanceLevel line, the level buttons, Escape, the gold shop's prices and reset, and the art
 * chosen by system memory. Memory in MB is the second argument to FirstRun or Restart, and
 * Play.Saved writes the prefs and returns the file text.
 */
using UnityEngine;

public class MenuTests
{
	/// <summary>
	/// 512 MB or less gives quality 0 (Very Low); 513 gives quality 1 (Low).
	/// </summary>
	[Theory]
	[InlineData(512, 0, "Very Low")]
	[InlineData(513, 1, "Low")]
	public void FirstRunChoosesQualityByMemoryAndScreenNeverSleeps(int memory, int quality, string level)
	{
		Play.FirstRun(0, memory);
		Engine.Frame();

		Assert.Equal(quality, QualitySettings.GetQualityLevel());
		Assert.Contains("PerformanceLevel=" + level + "\n", Play.Saved());
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void SavedQualityIsKeptOnLaterRuns()
	{
		Play.FirstRun(0, 256);
		Engine.Frame();
		Application.Quit();

		// 4096 MB would choose a higher level on a first run, so Very Low here shows the saved
		// choice wins.
		Play.Restart(0, 4096);
		Engine.Frame();

		Assert.Contains("PerformanceLevel=Very Low\n", Play.Saved());
		Assert.Equal(0, QualitySettings.GetQualityLevel());
	}

	[Theory]
	[InlineData("LoadCity", "CityScene")]
	[InlineData("LoadFarms", "FarmScene")]
	[InlineData("LoadForrest", "ForrestScene")]
	[InlineData("LoadAirport", "AirportScene")]
	public void PickingALevelShowsTheLoadingOverlaysAndLoadsIt(string button, string scene)
	{
		Play.FirstRun(0);
		Engine.Frame();
		Menu menu = Play.Get<Menu>("Menu");

		menu.gameObject.SendMessage(button);
		Engine.Frame();

		Assert.True(menu.GUILoading.activeSelf);
		Assert.True(menu.GUILoadingBlack.activeSelf);
		Assert.False(menu.GUIStuff.activeSelf);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
	}

	[Fact]
	public void EscapeQuitsFromTheMenu()
	{
		Play.FirstRun(0);
		Engine.Frame();

		Play.Key(KeyCode.Escape);

		Assert.True(Engine.quitting);
		// The test never calls Save, so the Escape path itself must write the prefs file.
		Assert.Contains("PerformanceLevel=", File.ReadAllText("PlayerPrefs.txt"));
	}

	[Fact]
	public void GoldShopSellsALevelOnlyForEnoughGoldAndResetKeepsTheGold()
	{
		Play.FirstRun(0);
		Globals.setIntValue(Globals.State.TOTAL_SCORE, 45);
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Gold Shop\\nGold:45"));
		Assert.NotNull(Play.Drawn("Engine 1 / 3"));

		// 45 - 10 leaves 35. The next two clicks cost 20 and 25: after 20, 15 is left, which is
		// too little for 25, so Ladder stays 0 / 1.
		Play.Click("Cost:10");
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Water Tank 1 / 3"));
		Assert.NotNull(Play.Drawn("Gold Shop\\nGold:35"));

		Play.Click("Cost:20");
		Play.Click("Cost:25");
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Water Tank 2 / 3"));
		Assert.NotNull(Play.Drawn("Ladder 0 / 1"));
		Assert.NotNull(Play.Drawn("Gold Shop\\nGold:15"));

		// With 100 gold the 25 ladder leaves 75. Clicking the disabled MAXED OUT button then
		// changes nothing.
		Globals.setIntValue(Globals.State.TOTAL_SCORE, 100);
		Engine.Frame();
		Play.Click("Cost:25");
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Ladder 1 / 1"));
		Assert.StartsWith("Button (disabled)", Play.Drawn("MAXED OUT"));
		Play.Click("MAXED OUT");
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Gold Shop\\nGold:75"));

		// Reset zeroes the item levels but keeps the gold; with saveGold false, it also sets the
		// gold to 0.
		Play.Click("Reset");
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Water Tank 0 / 3"));
		Assert.NotNull(Play.Drawn("Ladder 0 / 1"));
		Assert.NotNull(Play.Drawn("Gold Shop\\nGold:75"));

		Play.Get<GoldShop>("GoldShop").saveGold = false;
		Play.Click("Reset");
		Engine.Frame();
		Assert.NotNull(Play.Drawn("Gold Shop\\nGold:0"));
	}

	[Theory]
	[InlineData(513, true)]
	[InlineData(514, false)]
	public void MemoryDependentArtStaysOnItsSideOf513Mb(int memory, bool low)
	{
		Play.FirstRun(0, memory);
		Engine.Frame();

		// 513 MB still shows the low-memory art; 514 MB switches to the high-memory art.
		Assert.Equal(low, GameObject.Find("LowMemArt") != null);
		Assert.Equal(!low, GameObject.Find("HighMemArt") != null);
	}
}
