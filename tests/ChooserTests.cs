/*
 * Drives the championship car chooser on its built level: Open loads championshipracesettings and
 * runs its first frame, then each test calls the chooser's handlers directly and reads panels,
 * button states by tag and the static and saved values. Cars are tagged by their index in the
 * host's car name list, not by their place in a team.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ChooserTests : GameTest
{
	MyChooseCarChampionshipRace Open()
	{
		Levels.Open("championshipracesettings");
		return Find<MyChooseCarChampionshipRace>();
	}

	[Fact]
	public void NewChampionshipOpensOnTheTeamMenu()
	{
		var chooser = Open();
		Assert.Same(chooser.MyLevelLoad, DataDontDestroy.LeveltoKeep);
		Assert.True(chooser.MyLevelLoad.activeSelf);
		Assert.Equal("Player", Find<IRDSLevelLoadVariables>().playerName);
		// TeamMenu and ScrollCar are built hidden, so a new championship is expected to show the
		// team menu on its first frame.
		Assert.True(chooser.TeamMenu.activeSelf);
		Assert.False(chooser.ScrollCar.activeSelf);
	}

	[Fact]
	public void SavedChampionshipOpensOnTheSavedTeamsCars()
	{
		PlayerPrefs.SetInt("onchampionship", 1);
		// The saved team counts from 0: team 2 opens TeamScroll3, whose cars are 0 and 6, so Car0
		// is pressed and the right arrow shows car 6, 07BMWX3, cloned from its prefab.
		PlayerPrefs.SetInt("selectedteam", 2);
		var chooser = Open();
		Assert.False(chooser.TeamMenu.activeSelf);
		Assert.True(chooser.TeamScroll3.activeInHierarchy);
		Assert.True(Find<ChampionShipSystem>().championshipTeams[2].isPlayerAssignedToTeam);
		Assert.Equal(2, Find<ChampionShipSystem>().playerSelectedTeam);
		Engine.Frame();
		Assert.Equal(UIButtonColor.State.Pressed, State("Car0"));
		chooser.ButtonRight();
		Assert.Equal("07BMWX3(Clone)", Find<IRDSCarControllInput>().gameObject.name);
	}

	[Fact]
	public void TeamHighlightMovesWithTheChoice()
	{
		var chooser = Open();
		Assert.Equal(UIButtonColor.State.Pressed, State("Team1"));
		chooser.MyTeamSelected3();
		// The old highlight clears at once, while the new one is checked only after a frame runs.
		Assert.Equal(UIButtonColor.State.Normal, State("Team1"));
		Engine.Frame();
		Assert.Equal(UIButtonColor.State.Pressed, State("Team3"));
	}

	/// <summary>
	/// Window N picks team N-1, and its default car is the team's first: {1,4}, {2,3}, {0,6} and
	/// {5,...} give cars 1, 2, 0 and 5.
	/// </summary>
	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 2)]
	[InlineData(3, 0)]
	[InlineData(4, 5)]
	public void TeamWindowConfirmsTheTeamWithItsDefaultCar(int window, int car)
	{
		var chooser = Open();
		typeof(MyChooseCarChampionshipRace).GetMethod("MyTeamSelectionWindow" + window).Invoke(chooser, null);
		Assert.Equal(window - 1, PlayerPrefs.GetInt("selectedteam"));
		Assert.False(chooser.TeamMenu.activeSelf);
		Assert.True(((GameObject)typeof(MyChooseCarChampionshipRace).GetField("TeamScroll" + window).GetValue(chooser)).activeInHierarchy);
		Assert.True(Find<ChampionShipSystem>().championshipTeams[window - 1].isPlayerAssignedToTeam);
		Assert.Equal(window - 1, Find<ChampionShipSystem>().playerSelectedTeam);
		Engine.Frame();
		Assert.Equal(UIButtonColor.State.Pressed, State("Car" + car));
	}

	[Fact]
	public void CarHighlightMovesWithTheChoice()
	{
		var chooser = Open();
		// Window 2 gives the team with cars 2 and 3, so Car2 starts pressed and Car3 takes over.
		chooser.MyTeamSelectionWindow2();
		Engine.Frame();
		chooser.MyCarSelected3();
		Assert.Equal(UIButtonColor.State.Normal, State("Car2"));
		Engine.Frame();
		Assert.Equal(UIButtonColor.State.Pressed, State("Car3"));
	}

	[Fact]
	public void ArrowsWrapThroughTheTeamsCarsWithAHeldPreview()
	{
		var chooser = Open();
		chooser.MyTeamSelectionWindow3();
		// A chosen car's number is no place in the team's list.
		chooser.MyCarSelected6();
		chooser.ButtonLeft();
		var preview = Find<IRDSCarControllInput>();
		Assert.Equal("07BMWX3(Clone)", preview.gameObject.name);
		Assert.Same(chooser.transform, preview.transform.parent);
		// The preview is expected as a clone parented to the chooser, with its AI and waypoint
		// components disabled.
		Assert.False(preview.GetComponent<IRDSCarControllerAI>().enabled);
		Assert.False(preview.GetComponent<IRDSNavigateTWaypoints>().enabled);
		Engine.Frame();
		// The clone's az is expected to test false after a frame while the prefab in Resources
		// keeps its own, so only the copy is changed.
		Assert.False(preview.GetComponent<IRDSCarControllerAI>().az);
		Assert.True(((GameObject)Resources.Load("Cars/07BMWX3", typeof(GameObject))).GetComponent<IRDSCarControllerAI>().az);
		Assert.Equal(1f, preview.brakeInput);
		Assert.Equal((1, 1), (preview.GetDrivetrain().gear, preview.GetDrivetrain().gearWanted));
		Assert.Equal(1f, preview.GetCarVisuals().brakeLightIntensity);
		// With only cars 0 and 6, the right arrow from 6 wraps back to 0, 01Chevy, and the old
		// preview is destroyed and tests false.
		chooser.ButtonRight();
		Assert.False(preview);
		Assert.Equal("01Chevy(Clone)", Find<IRDSCarControllInput>().gameObject.name);
	}

	[Fact]
	public void DamageTurnsOnAndOff()
	{
		var chooser = Open();
		var settings = Find<IRDSLevelLoadVariables>();
		chooser.CambiarDamageYes();
		Assert.Equal((false, 1), (settings.disableDamage, DataDontDestroy.danno));
		chooser.CambiarDamageNo();
		Assert.Equal((true, 0), (settings.disableDamage, DataDontDestroy.danno));
	}

	[Fact]
	public void ContinueShowsTheStandingAndStopsHighlighting()
	{
		var chooser = Open();
		DataDontDestroy.playerpoints = 12;
		DataDontDestroy.Championshipcounter = 3;
		// The labels are found by tag, which sees only active objects, so they can be read only
		// once ChampionshipSettings is shown.
		chooser.MyContinueChampionship();
		Assert.True(chooser.ChampionshipSettings.activeSelf);
		Assert.Equal("12", GameObject.FindGameObjectWithTag("PointsLabel").GetComponent<UILabel>().text);
		Assert.Equal("3", GameObject.FindGameObjectWithTag("NextTrackLabel").GetComponent<UILabel>().text);
		// Once the standing is shown, choosing a team is expected to leave its button unpressed.
		chooser.MyTeamSelected2();
		Engine.Frame();
		Assert.Equal(UIButtonColor.State.Normal, State("Team2"));
	}

	/// <summary>
	/// Window 4 gives cars 5, 7, 8, 9 and 10, and car 8 is 09Mercedez. Counter 3 races track3 of
	/// the host's eight tracks; counter 9 is past the last, so no track is expected and the level
	/// stays, as it does when the tutorial menu shows.
	/// </summary>
	[Theory]
	[InlineData(false, 3, "LoadingScene")]
	[InlineData(true, 3, "championshipracesettings")]
	[InlineData(false, 9, "championshipracesettings")]
	public void AskForTutorialSetsUpTheRace(bool tutorial, int counter, string level)
	{
		var chooser = Open();
		chooser.MyTeamSelectionWindow4();
		chooser.MyCarSelected8();
		DataDontDestroy.tutorial = tutorial;
		DataDontDestroy.Championshipcounter = counter;
		chooser.AskForTutorial();
		var settings = Find<IRDSLevelLoadVariables>();
		Assert.Equal((6, "Player", "09Mercedez"), (settings.numberOfAiCars, settings.playerName, settings.selectedCar));
		Assert.False(chooser.ChampionshipSettings.activeSelf || chooser.resetmenubutton.activeSelf || chooser.devolverse.activeSelf);
		Assert.Equal(counter <= 8 ? "track" + counter : null, settings.trackToRace);
		Assert.Equal(tutorial, chooser.MenuTutorial.activeSelf);
		Assert.Equal(tutorial, DataDontDestroy.tutorial);
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevelName);
	}
}
