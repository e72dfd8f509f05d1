// Plays the engine's part for the scripts in src/: builds each level's objects as its scene would
// hold them, runs the frames and passes each click to its handler.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Levels
{
	// Named as in AskForTutorial.
	static readonly string[] carNames = { "01Chevy", "02Ford", "03Evoque", "04RangeRover", "05RedPickup", "06Buick", "07BMWX3", "08Mitsubishi", "09Mercedez", "10Hummer", "11Tundra" };
	// Each team's cars by number, its default car among them.
	static readonly int[][] teamCars = { new[] { 1, 4 }, new[] { 2, 3 }, new[] { 0, 6 }, new[] { 5, 7, 8, 9, 10 } };

	// A clean start with the car prefabs and no level.
	public static void Start()
	{
		Engine.Reset();
		Engine.buildLevel = Build;
		foreach (string name in carNames)
		{
			GameObject car = Add(name);
			car.AddComponent<Rigidbody>();
			car.AddComponent<IRDSCarControllerAI>().az = Add("az", car).transform;
			car.AddComponent<IRDSNavigateTWaypoints>();
			car.AddComponent<IRDSCarControllInput>();
			Resources.Add("Cars/" + name, car);
		}
	}

	// The level and its first frame.
	public static void Open(string level)
	{
		Application.LoadLevel(level);
		Engine.Frame();
	}

	// Runs that much game time in frames.
	public static void Wait(float seconds)
	{
		for (float t = 0; t < seconds; t += Engine.frameLength) Engine.Frame();
	}

	static GameObject Add(string name, GameObject parent = null, string tag = null, bool active = true)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		return g;
	}

	static void Build(string level)
	{
		if (level == "mainmenu")
		{
			var menu = Add("MainMenu").AddComponent<menuselecttype>();
			foreach (FieldInfo panel in typeof(menuselecttype).GetFields().Where(f => f.FieldType == typeof(GameObject)))
				panel.SetValue(menu, Add(panel.Name, menu.gameObject, active: false));
			Object.DontDestroyOnLoad(Add("MenuMusic", tag: "MenuAudio"));
		}
		else if (level == "championshipracesettings")
		{
			var chooser = Add("Chooser").AddComponent<MyChooseCarChampionshipRace>();
			chooser.MyLevelLoad = Add("LevelLoad", tag: "ChampionLevelLoad");
			chooser.MyLevelLoad.AddComponent<IRDSLevelLoadVariables>();
			var champ = Add("ChampionShip").AddComponent<ChampionShipSystem>();
			var data = new ChampionShipSystem.ChampionShipData();
			for (int i = 1; i <= 8; i++) data.tracks.Add("track" + i);
			champ.championShipData.Add(data);
			chooser.TeamMenu = Add("TeamMenu", active: false);
			chooser.ScrollCar = Add("ScrollCar", active: false);
			for (int t = 0; t < teamCars.Length; t++)
			{
				Add("Team" + (t + 1), chooser.TeamMenu, "Team" + (t + 1)).AddComponent<UIButton>();
				GameObject scroll = Add("TeamScroll" + (t + 1), chooser.ScrollCar, active: false);
				typeof(MyChooseCarChampionshipRace).GetField(scroll.name).SetValue(chooser, scroll);
				var paths = new IRDSLevelLoadVariables.IRDSCarsPaths { enabledForPlayers = true };
				foreach (int k in teamCars[t])
				{
					Add("Car" + k, scroll, "Car" + k).AddComponent<UIButton>();
					paths.preloadedCarsPath.Add("Cars/" + carNames[k]);
				}
				var team = new ChampionShipSystem.Team();
				team.teamCars.teamCars.Add(paths);
				champ.championshipTeams.Add(team);
			}
			chooser.ChampionshipSettings = Add("ChampionshipSettings", active: false);
			Add("PointsLabel", chooser.ChampionshipSettings, "PointsLabel").AddComponent<UILabel>();
			Add("NextTrackLabel", chooser.ChampionshipSettings, "NextTrackLabel").AddComponent<UILabel>();
			chooser.MenuTutorial = Add("MenuTutorial", active: false);
			chooser.resetmenubutton = Add("resetmenubutton");
			chooser.devolverse = Add("devolverse");
			Add("MenuButtons").AddComponent<menuselecttype>().MenuTutorial = chooser.MenuTutorial;
		}
		else if (level == "LoadingScene")
		{
			Add("Loading").AddComponent<loadingscene>();
		}
	}

	// Calls the public handler on a component of an active object, as an NGUI button does.
	public static bool Click(string handler)
	{
		foreach (MonoBehaviour b in Object.FindObjectsOfType(typeof(MonoBehaviour)))
		{
			MethodInfo m = b.GetType().GetMethod(handler, Type.EmptyTypes);
			if (m != null)
			{
				m.Invoke(b, null);
				return true;
			}
		}
		return false;
	}

	// The loaded level and its active objects, with each label's text and each pressed button.
	public static string Screen()
	{
		return "[" + Application.loadedLevelName + "] " + string.Join(", ", Object.FindObjectsOfType(typeof(Transform)).Select(t =>
		{
			GameObject g = ((Transform)t).gameObject;
			UILabel label = g.GetComponent<UILabel>();
			UIButton button = g.GetComponent<UIButton>();
			return g.name + (label && label.enabled ? " \"" + label.text + "\"" : "")
				+ (button && button.state == UIButtonColor.State.Pressed ? " (pressed)" : "");
		}));
	}
}

public static class Program
{
	// Reads a handler's name or `wait SECONDS` a line at a time, then runs a frame and prints the
	// screen; ends at the end of input or when the game quits.
	static void Main()
	{
		Levels.Start();
		Levels.Open("mainmenu");
		Console.WriteLine(Levels.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try
			{
				if (words[0] == "wait")
					Levels.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				else if (!Levels.Click(words[0]))
					Console.WriteLine("no handler " + words[0]);
				if (Engine.quit) return;
				Engine.Frame();
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("error: " + e.InnerException.Message);
			}
			Console.WriteLine(Levels.Screen());
		}
	}
}
