/*
 * Tests drive the stub engine by hand. Each test builds scripts, advances time with Engine.Frame
 * and then checks the scene name, the quit flag, the object list or the player's position. These
 * values live in static engine state, so each test depends on the constructor's reset before it
 * runs.
 */
using UnityEngine;
using Xunit;

// One class, so the tests run one after another: the engine is static state.
public class JobTests
{
	public JobTests()
	{
		// Loading a scene drops every object not marked kept, and clearing quit undoes an earlier
		// ExitGame. Engine.time and any kept objects carry over from earlier tests.
		Application.LoadLevel("Test");
		Application.quit = false;
	}

	static Movement Player()
	{
		return new Movement { batteryRed = new GameObject(), leftDoorwayCollS = new GameObject(), rightDoorwayCollS = new GameObject(),
			frontDoorwayCollS = new GameObject(), backDoorwayCollS = new GameObject() };
	}

	[Theory]
	[InlineData("StartGame", "Level1")]
	[InlineData("Menu", "Menu")]
	public void MenuButtonLoadsSceneAfterDelay(string button, string scene)
	{
		new MenuGUI().SendMessage(button);
		// The 0.3 s frame leaves the scene unchanged and the next 0.1 s frame changes it, so the
		// load waits more than 0.3 and at most 0.4 seconds.
		Engine.Frame(0.3f);
		Assert.Equal("Test", Application.loadedLevelName);
		Engine.Frame(0.1f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void ExitQuitsAfterDelayAndLoadsNothing()
	{
		new MenuGUI().ExitGame();
		Engine.Frame(0.3f);
		Assert.False(Application.quit);
		Engine.Frame(0.1f);
		Assert.True(Application.quit);
		Assert.Equal("Test", Application.loadedLevelName);
	}

	[Fact]
	public void ResumeDestroysMenuAfterDelay()
	{
		MenuGUI menu = new MenuGUI();
		menu.Resume();
		Engine.Frame(0.05f);
		Assert.Contains(menu, Engine.objects);
		Engine.Frame(0.1f);
		Assert.DoesNotContain(menu, Engine.objects);
	}

	[Fact]
	public void ClickMovesPlayerInItsOwnPlaneAtSpeedPerSecond()
	{
		Movement player = Player();
		player.transform.position = new Vector3(7, 4, 0);
		// This frame runs Start and an Update with no click, so the position must stay put.
		Engine.Frame(1);
		Assert.Equal(new Vector3(7, 4, 0), player.transform.position);
		Input.mousePosition = new Vector3(30, 4, 0);
		Input.buttonUp = 0;
		Engine.Frame(1);
		// The stub turns the click at (30, 4) into the hit point (0, 4, 30). The assert expects
		// only z to change, toward 30, while the player keeps its own x and y.
		Engine.Frame(0.5f);
		Assert.Equal(new Vector3(7, 4, 2.5f), player.transform.position);
	}

	[Theory]
	[InlineData("P&CLevel1", "left", "P&CLevel2")]
	[InlineData("P&CLevel1", "right", "P&CLevel4")]
	[InlineData("P&CLevel1", "front", "P&CLevel3")]
	[InlineData("P&CLevel1", "back", "P&CLevel5")]
	[InlineData("P&CLevel2", "front", "P&CLevel2")]
	public void DoorwayLoadsLinkedRoom(string room, string side, string next)
	{
		Application.LoadLevel(room);
		Movement player = Player();
		// One frame runs Start before the collision is sent.
		Engine.Frame(1);
		// The field is found by name, so each side must match the prefix of a doorway field, such
		// as left in leftDoorwayCollS.
		GameObject door = (GameObject)typeof(Movement).GetField(side + "DoorwayCollS").GetValue(player);
		player.SendMessage("OnCollisionEnter", new Collision { gameObject = door });
		Assert.Equal(side, player.checkDoorway);
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void BatteryLoadsLevel3()
	{
		Movement player = Player();
		Engine.Frame(1);
		player.SendMessage("OnCollisionEnter", new Collision { gameObject = player.batteryRed });
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCounterOutlivesSceneLoad()
	{
		LevelCounter counter = new LevelCounter();
		GameObject other = new GameObject();
		Application.LoadLevel("Level1");
		Assert.Contains(counter, Engine.objects);
		Assert.DoesNotContain(other, Engine.objects);
		Assert.Equal(1, counter.level);
	}
}
