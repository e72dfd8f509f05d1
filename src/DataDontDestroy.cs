using UnityEngine;

/// <summary>
/// Carries values from one level to the next.
/// </summary>
public class DataDontDestroy : MonoBehaviour {

	// 1 single race, 2 championship.
	public static int tipocarrera;
	// The championship's current track; a first championship races track1.
	public static int Championshipcounter = 1;
	public static int playerpoints;
	public static int teampoints;
	public static int tracktoload;
	public static int danno;
	public static bool tutorial;
	public static GameObject LeveltoKeep;
}
