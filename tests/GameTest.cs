using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts clean: the engine with the host's car prefabs, and the scripts' static values.
public abstract class GameTest
{
	protected GameTest()
	{
		Levels.Start();
		DataDontDestroy.tipocarrera = 0;
		DataDontDestroy.Championshipcounter = 1;
		DataDontDestroy.playerpoints = 0;
		DataDontDestroy.teampoints = 0;
		DataDontDestroy.tracktoload = 0;
		DataDontDestroy.danno = 0;
		DataDontDestroy.tutorial = false;
		DataDontDestroy.LeveltoKeep = null;
		messageboxcontroller.internetconnected = true;
		IRDSStatistics.currentCar = null;
	}

	protected static T Find<T>() where T : Object { return (T)Object.FindObjectOfType(typeof(T)); }

	protected static UIButtonColor.State State(string tag) { return GameObject.FindGameObjectWithTag(tag).GetComponent<UIButton>().state; }
}
