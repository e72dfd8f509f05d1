/*
 * Calls the main menu's handlers on the host's mainmenu level, where each public GameObject field
 * of menuselecttype is a hidden child, and checks the panels shown, the static and saved values,
 * and the level loaded on the next frame.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	menuselecttype Menu()
	{
		Levels.Open("mainmenu");
		return Find<menuselecttype>();
	}

	[Fact]
	public void SingleRaceLoadsItsSettings()
	{
		var menu = Menu();
		menu.SingleRace();
		Assert.Equal(1, DataDontDestroy.tipocarrera);
		Assert.True(menu.LoadingChain.activeSelf);
		// LoadLevel only records the name; the level loads when the next frame runs.
		Engine.Frame();
		Assert.Equal("singleracesettings", Application.loadedLevelName);
	}

	[Fact]
	public void ChampionshipResumesSavedProgress()
	{
		// With onchampionship set, the saved track and points are expected to be copied into the
		// static values.
		PlayerPrefs.SetInt("onchampionship", 1);
		PlayerPrefs.SetInt("currenttrack", 3);
		PlayerPrefs.SetInt("playerpoints", 20);
		PlayerPrefs.SetInt("teampoints", 30);
		var menu = Menu();
		menu.ChampionshipRace();
		Assert.Equal(2, DataDontDestroy.tipocarrera);
		Assert.True(menu.LoadingChain.activeSelf);
		Assert.Equal((3, 20, 30), (DataDontDestroy.Championshipcounter, DataDontDestroy.playerpoints, DataDontDestroy.teampoints));
		Engine.Frame();
		Assert.Equal("championshipracesettings", Application.loadedLevelName);
	}

	[Fact]
	public void NewChampionshipKeepsTheValuesItHas()
	{
		// Without onchampionship the saved values are not read: the counter keeps the 1 GameTest
		// set and the points keep 7.
		PlayerPrefs.SetInt("currenttrack", 3);
		PlayerPrefs.SetInt("playerpoints", 20);
		DataDontDestroy.playerpoints = 7;
		Menu().ChampionshipRace();
		Assert.Equal((1, 7), (DataDontDestroy.Championshipcounter, DataDontDestroy.playerpoints));
	}

	[Fact]
	public void ResetPromptShowsAndHides()
	{
		var menu = Menu();
		menu.ShowMenuResetChampionF();
		Assert.True(menu.ShowMenuResetChampion.activeSelf);
		menu.HideMenuResetChampionF();
		Assert.False(menu.ShowMenuResetChampion.activeSelf);
	}

	[Fact]
	public void ResetChampionshipClearsProgressAndTheKeptLevelLoad()
	{
		// The championship settings level also holds a menuselecttype, on MenuButtons, and keeps
		// its level load in LeveltoKeep.
		Levels.Open("championshipracesettings");
		GameObject levelLoad = DataDontDestroy.LeveltoKeep;
		PlayerPrefs.SetInt("onchampionship", 1);
		PlayerPrefs.SetInt("selectedteam", 2);
		DataDontDestroy.Championshipcounter = 5;
		Find<menuselecttype>().ResetChampionship();
		Assert.Equal((0, 0, 1), (PlayerPrefs.GetInt("selectedteam"), PlayerPrefs.GetInt("onchampionship"), DataDontDestroy.Championshipcounter));
		// The kept level load is expected to be destroyed, so it tests false.
		Assert.False(levelLoad);
		Engine.Frame();
		Assert.Equal("championshipracesettings", Application.loadedLevelName);
	}

	[Fact]
	public void ExitDialogShowsCancelsAndQuits()
	{
		var menu = Menu();
		menu.ExitMenuGame();
		Assert.True(menu.ExitMenuGame1.activeSelf);
		menu.CancelExitMenu();
		Assert.False(menu.ExitMenuGame1.activeSelf);
		Assert.True(menu.gameObject.activeSelf);
		// Cancelling is expected to leave the menu itself shown and the game running; ExitGame
		// sets the engine's quit flag.
		Assert.False(Engine.quit);
		menu.ExitGame();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void HelpAndStoreShow()
	{
		var menu = Menu();
		menu.HelpButton();
		Assert.True(menu.HelpInfo.activeSelf);
		menu.ExitGameInfo();
		Assert.False(menu.HelpInfo.activeSelf);
		menu.StoreButton();
		Assert.True(menu.StoreInfo.activeSelf);
	}

	[Fact]
	public void PlayTutorialLoadsTheLoadingScene()
	{
		Menu().PlayTutorial();
		Assert.True(DataDontDestroy.tutorial);
		Engine.Frame();
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "singleracesettings")]
	[InlineData(2, "championshipracesettings")]
	public void CloseTutoMenuGoesBackToTheRaceSettings(int raceType, string level)
	{
		var menu = Menu();
		menu.MenuTutorial.SetActive(true);
		DataDontDestroy.tipocarrera = raceType;
		menu.CloseTutoMenu();
		Assert.False(menu.MenuTutorial.activeSelf);
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevelName);
	}
}
