/*
 * Runs in-race scripts on objects made directly, with no level loaded, so each frame only calls
 * the behaviours' frame methods.
 */
using UnityEngine;
using Xunit;

public class InRaceTests : GameTest
{
	[Fact]
	public void WrongWayLabelFollowsTheCurrentCar()
	{
		var label = new GameObject("WrongWay").AddComponent<UILabel>();
		label.gameObject.AddComponent<messages>();
		Engine.Frame();
		Assert.True(label.enabled);
		var car = new GameObject("Car").AddComponent<IRDSCarControllerAI>();
		IRDSStatistics.currentCar = car;
		// Once a current car is set, the label is expected to follow its wrong-way flag: off while
		// it is false, on a frame after it turns true.
		Levels.Wait(0.04f);
		Assert.False(label.enabled);
		car.wrongWay = true;
		Engine.Frame();
		Assert.True(label.enabled);
	}

	[Fact]
	public void LostConnectionPausesAndShowsTheBox()
	{
		var box = new GameObject("MessageBox").AddComponent<messageboxcontroller>();
		box.mbox = new GameObject("Box");
		box.mbox.SetActive(false);
		Engine.Frame();
		Assert.False(box.mbox.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// internetconnected is static; GameTest sets it back to true and Levels.Start resets
		// timeScale to 1 before each test.
		messageboxcontroller.internetconnected = false;
		Engine.Frame();
		Assert.True(box.mbox.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void DisableHidesTheWidgetsAndWhatIsUnder()
	{
		var helper = new GameObject("Helper").AddComponent<MenuHelper>();
		helper.Widgets = new GameObject("Widgets");
		var child = new GameObject("Button");
		child.transform.parent = helper.Widgets.transform;
		helper.Disable();
		Assert.False(child.activeInHierarchy);
	}
}
