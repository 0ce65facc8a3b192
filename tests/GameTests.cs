/*
 * These tests build scenes through Program.Level and Program.TitleScreen and drive the scripts
 * with SendMessage, as the host does. They check enemy movement, menu scrolling, saved progress,
 * radar blips and footstep sounds. Scenes, Time and ButtonsManager are all static, so each test
 * first loads its own scene and sets the clock and progress it relies on. Near finds an object by
 * name and accepts a distance up to 0.001, so a test renames an object wherever two would share a
 * name.
 */
using System;
using UnityEngine;
using Xunit;

// One class: the tests share static state.
public class GameTests
{
	static void Near(float x, float y, float z, string name) => Assert.InRange(Vector3.Distance(new(x, y, z), GameObject.Find(name).transform.position), 0, 0.001f);

	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	[Fact]
	public void EnemyPatrolsItsWaypoints()
	{
		Program.Level("Level1");
		GameObject.Find("waypoint2").transform.position = new(15, 0, 4);
		// At speed 10 and 0.4 s a frame the enemy steps 4 units: 4, 8, 12, then 15, capped at
		// waypoint1. The list then expects one frame standing there before it moves the 4 units to
		// waypoint2.
		Time.deltaTime = 0.4f;
		foreach ((float x, float z) in new[] { (4f, 0f), (8, 0), (12, 0), (15, 0), (15, 0), (15, 4) })
		{
			GameObject.Find("enemy").SendMessage("Update");
			Near(x, 0, z, "enemy");
		}
	}

	[Fact]
	public void LevelSelectScrolls()
	{
		LevelSelectScript menu = Program.TitleScreen();
		Action left = menu.MoveLeft, right = menu.MoveRight;
		(left + left + left + left + left)();
		Near(-800, 0, 0, "Lvl1");
		(right + right + right + right + right)();
		Near(800, 0, 0, "Lvl5");
	}

	[Fact]
	public void GoalSavesTheLevelWon()
	{
		// Each case is the level, the starting levelWin, which body touches the goal, and the
		// count of buttons expected open afterwards. The enemy changes nothing; the player on
		// Level2 opens a third level; the player on Level1 leaves 3 as it is.
		foreach ((string level, int levelWin, string body, int won) in new[] { ("Level2", 2, "enemy", 2), ("Level2", 2, "Player Controller", 3), ("Level1", 3, "Player Controller", 3) })
		{
			Program.Level(level);
			(ButtonsManager.levelWin, ButtonsManager.isBackFromLevel) = (levelWin, false);
			Get<Cookies>("GeneralScript").SaveGame();
			GameObject.Find("goal").SendMessage("OnTriggerEnter", GameObject.Find(body).AddComponent<Collider>());
			Assert.Equal((body == "enemy" ? level : "TitleScreen", body != "enemy"), (Application.loadedLevelName, ButtonsManager.isBackFromLevel));
			// With levelWin back at 1, the buttons can show the expected count only through the
			// value stored in PlayerPrefs.
			ButtonsManager.levelWin = 1;
			Program.TitleScreen();
			for (int i = 1; i <= 5; i++)
			{
				Assert.Equal((i <= won, i <= won ? -6 : 0), (Get<BoxCollider>("Lvl" + i).enabled, Get<UIWidget>("Locked" + i).depth));
			}
		}
	}

	[Fact]
	public void RadarMarksTrackedObjects()
	{
		Program.Level("Level1");
		radarSystem radar = Get<radarSystem>("radar");
		GameObject enemy = GameObject.Find("enemy"), far = new GameObject("far") { transform = { position = new(0, 0, 30) } };
		radar.blip.name = "farBlip";
		radar.addRadarObject(far, new(1, 0, 0));
		enemy.transform.position = new(3, 0, 0);
		radar.gameObject.SendMessage("Update");
		// The player sits at the origin. The expected blips sit 4 above their objects, and the far
		// one, 30 away, is held 10 from the center.
		Near(0, 4, 10, "farBlip(Clone)");
		Near(3, 4, 0, "blip(Clone)");
		radar.changeObjectColor(far, new(0, 0, 1));
		Assert.Equal((0f, 0f), (Get<Renderer>("farBlip(Clone)").material.color.r, Get<Renderer>("blip(Clone)").material.color.b));
		radar.removeRadarObject(enemy);
		Assert.Null(GameObject.Find("blip(Clone)"));
		far.transform.position = new(0, 0, 5);
		radar.gameObject.SendMessage("Update");
		Near(0, 4, 5, "farBlip(Clone)");
		Near(0, 100, 0, "radar");
		radar.active = false;
		radar.gameObject.SendMessage("Start");
		Assert.Null(GameObject.Find("radar"));
	}

	[Fact]
	public void FootstepsSoundBySurface()
	{
		Program.Level("Level1");
		// With the Default layer renamed here, a layer-0 surface has no sound.
		Get<footStepManager>("Player Controller").layerNames[0] = "Ignore Raycast";
		System.IO.StringWriter output = new();
		Console.SetOut(output);
		// time, surface layer and tag, sounds played so far
		foreach ((float time, int layer, string tag, int played) in new[] { (1f, 4, "", 1), (1.2f, 4, "", 1), (2, 2, "", 1), (3, 4, "Player", 1), (4, 0, "", 1), (4.1f, 4, "", 2) })
		{
			// Only the first and last touches are expected to play. A second Water touch 0.2 s
			// later, a layer-2 surface, a Player-tagged surface and a Default surface each add no
			// line.
			Time.time = time;
			GameObject.Find("foot").SendMessage("OnTriggerEnter", new GameObject("surface") { layer = layer, tag = tag }.AddComponent<Collider>());
			Assert.Equal(played, output.ToString().Split('\n').Length - 1);
		}
		Assert.Matches(@"^foot plays splash at volume (0\.[89]\d|1\.[01]\d|1\.20)\n", output.ToString());
	}
}
