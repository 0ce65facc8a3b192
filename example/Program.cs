// The engine's part: loads the scenes and calls the scripts.
using System;
using UnityEngine;

// These top-level statements stand in for the engine: they build each scene, then step frames by
// hand, setting Time and sending the calls Unity would make.
LevelSelectScript menu = Program.TitleScreen();
Console.WriteLine("Levels open: " + ButtonsManager.levelWin);
menu.MoveLeft();
Console.WriteLine("First button after MoveLeft: " + menu.Buttons[0].transform.localPosition);
menu.MoveRight();
Console.WriteLine("First button after MoveRight: " + menu.Buttons[0].transform.localPosition);

Program.Level("Level1");
GameObject enemy = GameObject.Find("enemy");
// Layer 0 is named Default and layer 4 Water, which layerNames pairs with grass and splash;
// Time.time rises by one before each touch, to 1 and then 2.
foreach (int layer in new[] { 0, 4 })
{
	Time.time++;
	GameObject.Find("foot").SendMessage("OnTriggerEnter", new GameObject("surface") { layer = layer }.AddComponent<Collider>());
}
// Half-second frames run from Time.time 2 while it stays under 4.5, so at 2, 2.5, 3, 3.5 and 4:
// five frames.
for (Time.deltaTime = 0.5f; Time.time < 4.5f; Time.time += Time.deltaTime)
{
	enemy.SendMessage("Update");
	GameObject.Find("radar").SendMessage("Update");
	// blip(Clone) is the name the stub's Instantiate gives a copy of the blip object.
	Console.WriteLine($"Enemy at {enemy.transform.position}, its blip at {GameObject.Find("blip(Clone)").transform.position}");
}
GameObject.Find("goal").SendMessage("OnTriggerEnter", GameObject.Find("Player Controller").AddComponent<Collider>());
Console.WriteLine($"Level loaded: {Application.loadedLevelName}; levels open: {ButtonsManager.levelWin}");

// The scenes; the tests load them too.
public partial class Program
{
	/// <summary>
	/// The GameObject constructor adds the object to the current level list, so a scene's objects
	/// must be made after its LoadLevel call, or the next LoadLevel drops them.
	/// </summary>
	static T Add<T>(string name, float x = 0) where T : Component, new() => new GameObject(name) { transform = { position = new(x, 0, 0) } }.AddComponent<T>();

	public static LevelSelectScript TitleScreen()
	{
		Application.LoadLevel("TitleScreen");
		Add<Cookies>("GeneralScript");
		LevelSelectScript menu = Add<LevelSelectScript>("LevelSelect");
		(menu.Offset, menu.Buttons) = (200, new GameObject[5]);
		for (int i = 0; i < 5; i++)
		{
			// Button i sits at x = 200 i, one Offset apart: Lvl1 at 0 up to Lvl5 at 800.
			menu.Buttons[i] = Add<BoxCollider>("Lvl" + (i + 1), i * 200).gameObject;
			Add<UIWidget>("Locked" + (i + 1));
		}
		// The stub's AddComponent never runs Start, so it is sent by hand once Offset and Buttons
		// are set.
		menu.gameObject.SendMessage("Start");
		return menu;
	}

	public static void Level(string name)
	{
		Application.LoadLevel(name);
		Add<Cookies>("GeneralScript");
		new GameObject("hudAndMenus");
		footStepManager player = Add<footStepManager>("Player Controller");
		(player.gameObject.tag, player.layerNames, player.sounds) = ("Player", new[] { "Default", "Water" }, new[] { new AudioClip { name = "grass" }, new AudioClip { name = "splash" } });
		Add<footStep>("foot").gameObject.AddComponent<AudioSource>();
		EnemyPathFallows enemy = Add<EnemyPathFallows>("enemy");
		enemy.gameObject.AddComponent<Rigidbody>();
		(enemy.speed, enemy.target) = (10, new[] { Add<Collider>("waypoint1", 15).transform, Add<Collider>("waypoint2").transform });
		radarSystem radar = Add<radarSystem>("radar");
		(radar.radarCenter, radar.radarCamera, radar.blip) = (player.gameObject, new GameObject("radarCamera"), Add<Renderer>("blip").gameObject);
		Add<NextSceneTrigger>("goal");
		// Start is sent only once every object of the level exists and is set up.
		foreach (string script in new[] { "foot", "enemy", "radar", "goal" })
		{
			GameObject.Find(script).SendMessage("Start");
		}
		radar.addRadarObject(enemy.gameObject, new(1, 0, 0));
	}
}
