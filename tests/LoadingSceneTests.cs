/*
 * Checks the loading scene's timed hand-off: after 2 s it still shows with the menu music, and by
 * 2.2 s the music is gone and the next level is loaded.
 */
using UnityEngine;
using Xunit;

public class LoadingSceneTests : GameTest
{
	[Theory]
	[InlineData(1, false, "track3", true)]
	[InlineData(2, false, "track3", true)]
	[InlineData(1, true, "tutorial", false)]
	[InlineData(2, true, "tutorial", false)]
	[InlineData(3, false, "LoadingScene", false)]
	public void WaitsThenLoadsTheRaceOrTheTutorial(int raceType, bool tutorial, string level, bool levelLoadShown)
	{
		// mainmenu is opened first for its kept MenuMusic object, tagged MenuAudio.
		Levels.Open("mainmenu");
		var levelLoad = new GameObject("LevelLoad") { tag = raceType == 1 ? "SingleLevelLoad" : "ChampionLevelLoad" };
		Object.DontDestroyOnLoad(levelLoad);
		// The kept level load starts shown only for the tutorial, so a race expects it turned on
		// and the tutorial expects it turned off.
		levelLoad.SetActive(tutorial);
		DataDontDestroy.LeveltoKeep = levelLoad;
		DataDontDestroy.tipocarrera = raceType;
		DataDontDestroy.tutorial = tutorial;
		DataDontDestroy.tracktoload = 3;

		Levels.Open("LoadingScene");
		Levels.Wait(2f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.True(GameObject.FindGameObjectWithTag("MenuAudio"));
		Levels.Wait(0.2f);
		Assert.Null(GameObject.FindGameObjectWithTag("MenuAudio"));
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(levelLoadShown, levelLoad.activeSelf);
	}
}
