// Stand-in for the racing-AI package, not the package itself: only the members that src/ calls.
// The car's parts keep what they are told; the championship system and instantiateCar do their work.
using System.Collections.Generic;
using UnityEngine;

public class IRDSLevelLoadVariables : MonoBehaviour
{
	public string playerName;
	public int numberOfAiCars;
	public string selectedCar;
	public bool disableDamage;
	public string trackToRace;
	public string[] carsFolders;
	public GameObject[] CarsForRace;
	public List<IRDSCarsPaths> preloadedCarsPath;

	public class IRDSCarsPaths
	{
		public string folderName;
		public bool enabledForPlayers;
		public List<string> preloadedCarsPath = new List<string>();
	}

	// Carries the settings into the race.
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}

public class ChampionShipSystem : MonoBehaviour
{
	public List<Team> championshipTeams = new List<Team>();
	public List<ChampionShipData> championShipData = new List<ChampionShipData>();
	public int playerSelectedTeam;
	public List<IRDSLevelLoadVariables.IRDSCarsPaths> defaultCarsPath;
	public string[] originalCarFolders;
	public GameObject[] originalCars;

	public class Team
	{
		public bool isPlayerAssignedToTeam;
		public TeamCars teamCars = new TeamCars();
	}

	public class TeamCars
	{
		public GameObject[] carsArray = new GameObject[0];
		public List<IRDSLevelLoadVariables.IRDSCarsPaths> teamCars = new List<IRDSLevelLoadVariables.IRDSCarsPaths>();
	}

	public class ChampionShipData
	{
		public int currentTrack;
		public List<string> tracks = new List<string>();
	}

	// Writes the data's current track (1 is the first) into the settings; past the last track the
	// championship is over and nothing is written.
	public void ApplyChampionShipToLevelLoad(IRDSLevelLoadVariables settings, ChampionShipData data)
	{
		if (data.currentTrack > 0 && data.currentTrack <= data.tracks.Count)
		{
			settings.trackToRace = data.tracks[data.currentTrack - 1];
		}
	}
}

public static class InstantiateObject
{
	// A copy of the prefab under the parent at the local rotation and position plus offset, with the
	// given constraints and its inertia times the factor.
	public static GameObject instantiateCar(GameObject current, Transform parent, Object prefab, Quaternion localRotation, Vector3 position, Vector3 offset, RigidbodyConstraints constraints, float inertiaFactor)
	{
		GameObject car = (GameObject)Object.Instantiate(prefab);
		car.transform.parent = parent;
		car.transform.localRotation = localRotation;
		car.transform.localPosition = position + offset;
		Rigidbody body = car.GetComponent<Rigidbody>();
		body.constraints = constraints;
		body.inertiaTensor *= inertiaFactor;
		return car;
	}
}

public class IRDSCarControllerAI : MonoBehaviour
{
	public Transform az;
	public bool wrongWay;

	public bool GetWrongWay() { return wrongWay; }
}

public class IRDSNavigateTWaypoints : MonoBehaviour { }

public class IRDSCarControllInput : MonoBehaviour
{
	public float brakeInput;
	// Made on first use, so that each car has its own.
	IRDSCarVisuals visuals;
	IRDSDrivetrain drivetrain;

	public void setBrakeInput(float input) { brakeInput = input; }
	public IRDSCarVisuals GetCarVisuals() { return visuals ?? (visuals = new IRDSCarVisuals()); }
	public IRDSDrivetrain GetDrivetrain() { return drivetrain ?? (drivetrain = new IRDSDrivetrain()); }
}

public class IRDSCarVisuals
{
	public float brakeLightIntensity;

	public void brakeLight(float intensity) { brakeLightIntensity = intensity; }
}

public class IRDSDrivetrain
{
	public int gear;
	public int gearWanted;
	public int targetGear;

	public void changeGearToTarget(int target, int mode) { targetGear = target; }
	public void SetGear(int gear) { this.gear = gear; }
}

public static class IRDSStatistics
{
	// The race's current car.
	public static IRDSCarControllerAI currentCar;

	public static IRDSCarControllerAI GetCurrentCar() { return currentCar; }
}
