// The start: plays the Unity engine's part for the game's scripts on the stand-in engine. It builds
// what the scenes would hold from the real classes, wires their fields as a scene would, runs frames
// and delivers the player's taps and the contacts as messages, then prints what the player sees change.
using System;
using System.Collections.Generic;
using System.IO;
using Heyzap;
using UnityEngine;
using UnityEngine.AI;

static class Program
{
	static readonly Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();

	static void Main()
	{
		Console.SetError(TextWriter.Null); // the scripts' Debug.Log goes to the developer's log, not the screen
		Engine.Reset();
		Application.LoadLevel("mainmenu");
		Console.WriteLine($"Level opened: {Application.loadedLevelName}");

		var play = new GameObject("play button").AddComponent<playgame>();
		Run(0.1f);
		Console.WriteLine($"Banner shown at the {HZBannerAd.position}");
		Tap(play.gameObject);

		Engine.ClearScene();
		var level1 = new GameObject("level 1 button").AddComponent<level_selection>();
		level1.levelname = "level1";
		Tap(level1.gameObject);

		Engine.ClearScene();
		new GameObject("loading").AddComponent<loadingscript>();
		Run(0.1f);
		Console.WriteLine($"Level opened: {Application.loadedLevelName}");

		Engine.ClearScene();
		var hero = new GameObject("hero", typeof(Rigidbody), typeof(Animator), typeof(AudioSource)) { tag = "Player" }.AddComponent<characterScript>();
		hero.col = new GameObject("fist") { tag = "Punch" }.AddComponent<Collider>();
		hero.col.enabled = false;
		var win = new GameObject("win check").AddComponent<check1>();
		win.characetr = hero.gameObject;
		var thieves = new List<EnemyScript>();
		for (int i = 1; i <= 3; i++)
		{
			var thief = new GameObject("thief " + i, typeof(Animator), typeof(AudioSource), typeof(NavMeshAgent), typeof(Roaming), typeof(Collider)).AddComponent<EnemyScript>();
			thief.transform.position = new Vector3(i * 60, 0, 60);
			thief.gameObject.AddComponent<bl_MiniMapItem>().Icon = new GameObject("thief mark " + i);
			thief.ch = hero.gameObject;
			thief.col = thief.gameObject.AddComponent<Collider>();
			thief.surrender = Scene("surrender " + i, false);
			typeof(check1).GetField("surrender" + i).SetValue(win, thief.surrender);
			thieves.Add(thief);
		}
		hero.en = thieves[0].gameObject;
		shown[hero.gameObject] = true;
		var intro = new GameObject("intro").AddComponent<jumpScript>();
		intro.animJump = hero.anim = hero.GetComponent<Animator>();
		intro.thief = thieves[0].gameObject;
		intro.thief.SetActive(false);
		Wire(intro, "image2", "plane", "mainCam", "spiderVideo", "map");
		win.controls = intro.controls;
		win.map = intro.map;
		Wire(win, "spiderCam", "timer");
		Wire(hero, "joystick", "timeButtons");
		Run(0.1f);

		Console.WriteLine("The player taps jump");
		intro.Onclick();
		Run(13);

		foreach (var thief in thieves)
		{
			hero.transform.position = thief.transform.position + new Vector3(0, 0, -1.5f);
			Console.WriteLine($"The hero reaches {thief.name}");
			while (!thief.surrender.activeSelf)
			{
				hero.PunchAttack();
				thief.SendMessage("OnTriggerEnter", hero.col);
				Console.WriteLine($"Punch: {thief.name} health {thief.EnemyHealth} of 180");
				Run(1.2f);
			}
		}
		Run(4);
	}

	/// <summary>Fills the script's empty object fields with scene objects named after them, shown or hidden.</summary>
	static void Wire(Component script, params string[] shownAtStart)
	{
		foreach (var f in script.GetType().GetFields())
			if (f.GetValue(script) == null && f.FieldType == typeof(GameObject))
				f.SetValue(script, Scene(f.Name, Array.IndexOf(shownAtStart, f.Name) >= 0));
			else if (f.GetValue(script) == null && f.FieldType.IsSubclassOf(typeof(Component)))
				f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
	}

	/// <summary>A scene object whose showing and hiding is printed.</summary>
	static GameObject Scene(string name, bool active)
	{
		var o = new GameObject(name);
		o.SetActive(active);
		shown[o] = active;
		return o;
	}

	static void Tap(GameObject button)
	{
		Console.WriteLine($"The player taps the {button.name}");
		button.SendMessage("OnMouseDown");
		Console.WriteLine($"Level opened: {Application.loadedLevelName}");
	}

	/// <summary>Runs frames until the given seconds of game time have passed.</summary>
	static void Run(float seconds)
	{
		for (float end = Time.time + seconds; Time.time < end; )
		{
			Engine.Frame(0.05f);
			foreach (var o in new List<GameObject>(shown.Keys))
				if (shown[o] != o.activeSelf)
					Console.WriteLine($"{Time.time,6:F2}s  {o.name} {((shown[o] = o.activeSelf) ? "shown" : "hidden")}");
		}
	}
}
