/*
 * Drives the game's character, enemy, level-check, intro, rescue and car scripts through a
 * simulated engine and checks what they visibly change: animator states and parameters, health
 * values, which objects are switched on, and the time scale. Each test builds its objects with the
 * Scene helpers and wires every empty public field. It then advances time with Engine.Frame or
 * Engine.Run. A timed effect is checked twice, a fraction of a second apart, so each pair of
 * assertions pins the event to a window rather than to an exact instant.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the Scene constructor resets the engine before
/// every one.
/// </summary>
public class PlayTests : Scene
{
	/// <summary>
	/// Builds a hero tagged Player with a Punch-tagged collider as its attack collider and active
	/// objects in every other empty field. deathCam and YouLose are then switched off so the death
	/// tests can see them come on.
	/// </summary>
	static characterScript Hero()
	{
		var o = new GameObject("hero") { tag = "Player" };
		o.AddComponent<Rigidbody>();
		o.AddComponent<Animator>();
		o.AddComponent<AudioSource>();
		var hero = o.AddComponent<characterScript>();
		// Placeholder enemy with an Animator. Thief replaces it with the real thief.
		hero.en = new GameObject("en", typeof(Animator));
		hero.col = Add<Collider>("Punch");
		Wire(hero, true);
		hero.deathCam.SetActive(false);
		hero.YouLose.SetActive(false);
		return hero;
	}

	/// <summary>
	/// Places a thief at the given point and links it and the hero both ways, through thief.ch and
	/// hero.en. Its inactive surrender object should come on only when the thief is defeated.
	/// </summary>
	static EnemyScript Thief(characterScript hero, Vector3 at)
	{
		var o = new GameObject("thief");
		o.transform.position = at;
		// The behaviour registered under the EHitreaction state lets playing that state be
		// recorded in thief.currentState, which the fight test reads.
		o.AddComponent<Animator>().behaviours["EHitreaction"] = new EnemyBehaviourScript { BehaviourState = EnemyAnimationScript.EHitreaction };
		o.AddComponent<AudioSource>();
		o.AddComponent<NavMeshAgent>();
		o.AddComponent<Roaming>();
		o.AddComponent<Collider>();
		o.AddComponent<bl_MiniMapItem>().Icon = new GameObject("mark");
		var thief = o.AddComponent<EnemyScript>();
		thief.ch = hero.gameObject;
		thief.col = o.AddComponent<Collider>();
		thief.surrender = Obj();
		hero.en = o;
		return thief;
	}

	/// <summary>
	/// Delivers a trigger hit the way the engine would, using a fresh collider with the given tag.
	/// Every call creates a new object.
	/// </summary>
	static void Hit(Component target, string tag) => target.SendMessage("OnTriggerEnter", Add<Collider>(tag));

	[Fact]
	public void HeroOnFootFeedsTheAnimatorAndAttacks()
	{
		var hero = Hero();
		// With backward input the test expects -0.5 on both Speed and SpeedN while v stays 0. The
		// forward input of 0.8 then shows up in v.
		Input.axes["Vertical"] = -0.5f;
		Engine.Frame();
		Assert.Equal(-0.5f, hero.anim.GetFloat("Speed"));
		Assert.Equal(-0.5f, hero.anim.GetFloat("SpeedN"));
		Assert.Equal(0f, hero.v);
		Input.axes["Vertical"] = 0.8f;
		Engine.Frame();
		Assert.Equal(0.8f, hero.v);
		hero.JumpForce();
		Assert.Equal("jumpCom", hero.anim.state);
		hero.KickAttack();
		Assert.Equal("kick", hero.anim.state);
		hero.fly();
		Assert.Equal("flying", hero.anim.state);
		hero.PunchAttack();
		Assert.Equal("punch", hero.anim.state);
		// The punch collider is on right after the punch and turns off somewhere between 0.9 and
		// 1.1 seconds later.
		Assert.True(hero.col.enabled);
		Engine.Run(0.9f);
		Assert.True(hero.col.enabled);
		Engine.Run(0.2f);
		Assert.False(hero.col.enabled);
	}

	[Fact]
	public void HeroHitByTrafficLosesHealthAndDiesAtZero()
	{
		var hero = Hero();
		Engine.Frame();
		Hit(hero, "TrafficCar");
		Assert.Equal("hitreaction", hero.anim.state);
		// The fourth argument is the decimal precision, so 0.99 is compared to four places.
		Assert.Equal(0.99f, hero.currentHealth, 4);
		Assert.Equal(0.99f, hero.HealthBar.fillAmount, 4);
		// With health forced down to 0.015, the next hit is expected to leave the hero alive with
		// the joystick still on, and the hit after that to kill.
		hero.currentHealth = hero.HealthBar.fillAmount = 0.015f;
		Hit(hero, "TrafficCar");
		Assert.True(hero.joystick.activeSelf && !hero.deathCam.activeSelf);
		Hit(hero, "TrafficCar");
		Assert.Equal("death", hero.anim.state);
		Assert.True(hero.deathCam.activeSelf);
		Assert.False(hero.joystick.activeSelf || hero.timeButtons.activeSelf || hero.Controls.activeSelf);
		// YouLose appears between 1.9 and 2.1 seconds after death, and the game is then paused
		// with a time scale of 0.
		Engine.Run(1.9f);
		Assert.False(hero.YouLose.activeSelf);
		Engine.Run(0.2f);
		Assert.True(hero.YouLose.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void FlyingHeroKeepsMovingForwardAndAttacksLonger()
	{
		var o = new GameObject("flyer", typeof(Rigidbody), typeof(Animator));
		var hero = o.AddComponent<characterscriptNew>();
		Wire(hero, true);
		Input.axes["Vertical"] = -1;
		Engine.Frame();
		Assert.Equal(-1f, hero.anim.GetFloat("Speed"));
		// Full backward input still leaves v at 0.1 here, where the on-foot hero's v followed the
		// input.
		Assert.Equal(0.1f, hero.v);
		hero.KickAttack();
		hero.PunchAttack();
		Assert.Equal("punch", hero.anim.state);
		// After a kick and then a punch, both attack colliders stay on through 1.4 s and are off
		// by 1.6 s, a longer window than the on-foot hero's.
		Engine.Run(1.4f);
		Assert.True(hero.col.enabled && hero.col2.enabled);
		Engine.Run(0.2f);
		Assert.False(hero.col.enabled || hero.col2.enabled);
		hero.fly();
		Assert.Equal("hold&fly", hero.anim.state);
		Assert.True(hero.controls.activeSelf);
		Assert.False(hero.flybutton.activeSelf);
	}

	[Fact]
	public void ThiefRoamsRunsFightsAndSurrendersOnTheSixthHit()
	{
		var hero = Hero();
		var thief = Thief(hero, new Vector3(0, 0, 100));
		var agent = thief.GetComponent<NavMeshAgent>();
		// Starting 100 units away, the thief should roam (its z changes) without running. At 20
		// units it runs with agent speed 5. At 1.5 units it punches, stops its agent and turns
		// toward the hero, who sits at the origin.
		Engine.Run(1);
		Assert.NotEqual(100f, thief.transform.position.z);
		Assert.False(thief.Eanim.GetBool("Run"));
		thief.transform.position = new Vector3(0, 0, 20);
		Engine.Frame();
		Assert.True(thief.Eanim.GetBool("Run"));
		Assert.Equal(5f, agent.speed);
		thief.transform.position = new Vector3(0, 0, 1.5f);
		Engine.Frame();
		Assert.True(thief.Eanim.GetBool("EnemyPunch"));
		Assert.True(thief.transform.forward.z < -0.99f); // faces the player
		Assert.False(agent.enabled);

		Hit(thief, "Foot"); // not kicking: no harm
		Assert.Equal(180f, thief.EnemyHealth);
		// After KickAttack and a frame, the same Foot hit costs 30 health (180 to 150) and plays
		// the hit reaction with sound.
		hero.KickAttack();
		Engine.Frame();
		Hit(thief, "Foot");
		Assert.Equal(150f, thief.EnemyHealth);
		Assert.Equal(EnemyAnimationScript.EHitreaction, thief.currentState);
		Assert.True(thief.GetComponent<AudioSource>().isPlaying);
		// The kick plus four punches make five hits without a surrender. The next punch, the sixth
		// hit in all, ends the fight.
		for (int i = 0; i < 4; i++) Hit(thief, "Punch");
		Assert.False(thief.surrender.activeSelf || thief.Eanim.GetBool("Death"));
		Hit(thief, "Punch");
		Assert.True(thief.Eanim.GetBool("Death") && thief.surrender.activeSelf);
		// Defeat disables movement and both colliders. Moving the thief to 5 units afterwards must
		// not wake the agent again.
		Assert.False(agent.enabled || thief.GetComponent<Roaming>().enabled);
		Assert.False(thief.GetComponent<Collider>().enabled || thief.col.enabled);
		thief.transform.position = new Vector3(0, 0, 5);
		Engine.Frame();
		Assert.False(agent.enabled);
		var icon = thief.GetComponent<bl_MiniMapItem>().Icon;
		// The minimap icon is destroyed within 1.1 s; a destroyed Unity object tests as false.
		Engine.Run(1.1f);
		Assert.False(icon);
	}

	[Fact]
	public void ThiefStateIsRecordedOnEnteringIt()
	{
		// Checks the state hand-off on its own: playing EWalk runs its registered behaviour, which
		// replaces the recorded EHitreaction with EWalk.
		var anim = new GameObject("thief", typeof(Animator)).GetComponent<Animator>();
		var thief = anim.gameObject.AddComponent<EnemyScript>();
		thief.currentState = EnemyAnimationScript.EHitreaction;
		anim.behaviours["EWalk"] = new EnemyBehaviourScript { BehaviourState = EnemyAnimationScript.EWalk };
		anim.Play("EWalk");
		Assert.Equal(EnemyAnimationScript.EWalk, thief.currentState);
	}

	[Fact]
	public void SimpleEnemyDiesOnTheSeventhPunch()
	{
		var o = new GameObject("enemy", typeof(Animator), typeof(AudioSource), typeof(NavMeshAgent), typeof(Collider));
		o.AddComponent<bl_MiniMapItem>().Icon = new GameObject("mark");
		var enemy = o.AddComponent<enemyHealth>();
		enemy.col = o.AddComponent<Collider>();
		Engine.Frame();
		// Six punches leave 20 health and the seventh kills. The agent and both colliders then go
		// off, and the minimap icon is destroyed within 1.1 s.
		for (int i = 0; i < 6; i++) Hit(enemy, "Punch");
		Assert.Equal(20f, enemy.EnemyHealth);
		Assert.False(enemy.Eanim.GetBool("death"));
		Hit(enemy, "Punch");
		Assert.True(enemy.Eanim.GetBool("death"));
		Assert.False(o.GetComponent<NavMeshAgent>().enabled || o.GetComponent<Collider>().enabled || enemy.col.enabled);
		Engine.Run(1.1f);
		Assert.False(o.GetComponent<bl_MiniMapItem>().Icon);
	}

	[Fact]
	public void BossShrinksItsBarAndFallsOnTheEighthPunchThenTheHeroDancesAndWins()
	{
		var boss = Add<healthEnenmy>();
		Wire(boss, true);
		boss.danceMan.SetActive(false);
		boss.winPanel.SetActive(false);
		Engine.Frame();
		// After seven punches the boss bar's x scale is expected at 0.09. The eighth punch ends
		// the fight and hides the cube and the health canvas.
		for (int i = 0; i < 7; i++) Hit(boss, "Punch");
		Assert.Equal(0.09f, boss.MyHealthBar.transform.localScale.x, 4);
		Assert.True(boss.cube.activeSelf && boss.HealthCanvas.activeSelf);
		Hit(boss, "Punch");
		Assert.True(boss.anim.GetBool("death"));
		Assert.False(boss.cube.activeSelf || boss.HealthCanvas.activeSelf);
		// The dancer appears between 1.9 and 2.1 s after the fall, with the hero, cameras and
		// controls hidden. The win panel follows between 10.9 and 11.1 s.
		Engine.Run(1.9f);
		Assert.False(boss.danceMan.activeSelf);
		Engine.Run(0.2f);
		Assert.True(boss.danceMan.activeSelf);
		Assert.False(boss.characetr.activeSelf || boss.spiderCam.activeSelf || boss.controls.activeSelf || boss.buttons.activeSelf);
		Engine.Run(8.8f);
		Assert.False(boss.winPanel.activeSelf);
		Engine.Run(0.2f);
		Assert.True(boss.winPanel.activeSelf);
	}

	/// <summary>
	/// Each level checker is paired with the time, counted from the last surrender, at which youWin
	/// should show.
	/// </summary>
	[Theory]
	[InlineData(typeof(check1), 3.5f)]
	[InlineData(typeof(check3), 3.5f)]
	[InlineData(typeof(check4), 3.5f)]
	[InlineData(typeof(check6), 3.5f)]
	[InlineData(typeof(checkWinCon), 10f)]
	[InlineData(typeof(checkWin2), 10f)]
	public void LevelIsWonOnceEveryThiefSurrenders(Type checker, float panelAt)
	{
		// Wiring sets every field active, so each surrender field, danceMan and youWin are
		// switched off explicitly afterwards.
		var check = new GameObject("check").AddComponent(checker);
		Wire(check, true);
		GameObject Field(string name) => (GameObject)checker.GetField(name).GetValue(check);
		var surrenders = Array.FindAll(checker.GetFields(), f => f.Name.StartsWith("surrender"));
		foreach (var f in surrenders) Field(f.Name).SetActive(false);
		Field("danceMan").SetActive(false);
		Field("youWin").SetActive(false);
		// Every surrender field except the first in reflection order is switched on, so 3 s pass
		// with no win. Turning on surrender1 then completes the set.
		for (int i = 1; i < surrenders.Length; i++) Field(surrenders[i].Name).SetActive(true);
		Engine.Run(3);
		Assert.False(Field("danceMan").activeSelf);
		Field("surrender1").SetActive(true);
		Engine.Run(1.9f);
		Assert.False(Field("danceMan").activeSelf);
		Engine.Run(0.2f);
		Assert.True(Field("danceMan").activeSelf);
		foreach (var hud in new[] { "controls", "map", "characetr", "spiderCam", "timer", "walkjoystick" })
			Assert.False(checker.GetField(hud) != null && Field(hud).activeSelf, hud);
		// This brings the total time since the last surrender to panelAt minus 0.1. With panelAt
		// 3.5, the panel must be off at 3.4 s and on at 3.6 s.
		Engine.Run(panelAt - 2.2f);
		Assert.False(Field("youWin").activeSelf);
		Engine.Run(0.2f);
		Assert.True(Field("youWin").activeSelf);
	}

	[Fact]
	public void TrafficCostsHealthUntilDeathAndTheLosePanel()
	{
		var power = Add<Power>();
		Wire(power, true);
		power.youLose.SetActive(false);
		power.deathCam.SetActive(false);
		Engine.Frame();
		// One Collision with a TrafficCar-tagged object is reused for every message.
		var car = new Collision(Obj(true, "TrafficCar"));
		// Fourteen collisions leave 0.02 on the bar and the fifteenth kills. youLose then follows
		// between 4.9 and 5.1 s, with the game paused.
		for (int i = 0; i < 14; i++) power.SendMessage("OnCollisionEnter", car);
		Assert.Equal(0.02f, power.HealthBar.fillAmount, 4);
		Assert.False(power.deathCam.activeSelf);
		power.SendMessage("OnCollisionEnter", car);
		Assert.Equal("death", power.anim.state);
		Assert.True(power.deathCam.activeSelf);
		Assert.False(power.joystick.activeSelf || power.timeButtons.activeSelf);
		Engine.Run(4.9f);
		Assert.False(power.youLose.activeSelf);
		Engine.Run(0.2f);
		Assert.True(power.youLose.activeSelf);
		Assert.Equal(0f, Time.timeScale);

		// The first half leaves the time scale at 0, so it is restored before the trafficCollision
		// timing is checked.
		Time.timeScale = 1;
		var crash = Add<trafficCollision>();
		Wire(crash, true);
		crash.youLose.SetActive(false);
		// A single traffic hit kills here, and youLose appears between 2.9 and 3.1 s.
		Hit(crash, "TrafficCar");
		Assert.Equal("death", crash.anim.state);
		Assert.False(crash.joystick.activeSelf);
		Engine.Run(2.9f);
		Assert.False(crash.youLose.activeSelf);
		Engine.Run(0.2f);
		Assert.True(crash.youLose.activeSelf);
	}

	[Theory]
	[InlineData(typeof(jumpScript))]
	[InlineData(typeof(jumpScrip2))]
	public void IntroJumpsInSlowMotionThenHandsOverToThePlayer(Type intro)
	{
		var script = new GameObject("intro").AddComponent(intro);
		Wire(script);
		// The null-conditional read turns any field a script lacks into null. The walkJoystick
		// check below depends on this, since only jumpScrip2 is expected to show one.
		GameObject Field(string name) => (GameObject)intro.GetField(name)?.GetValue(script);
		foreach (var name in new[] { "plane", "mainCam", "spiderVideo", "map" }) Field(name).SetActive(true);
		Engine.Frame();
		Assert.False(Field("map").activeSelf);
		intro.GetMethod("Onclick").Invoke(script, null);
		float start = Time.time;
		// Steps one frame at a time until engine time reaches the given offset from the click.
		// This keeps the checks on the intro's timeline even while the time scale is below 1.
		void Until(float t) { while (Time.time < start + t) Engine.Frame(); }
		// The click starts slow motion at 0.5. The plane shows at 0.3 s and is gone by 0.34 s.
		// jump2 fires by 1.92 s at a scale of 0.6. Normal speed returns by 5.02 s, along with the
		// map, the scene camera and the thief.
		Assert.Equal(0.5f, Time.timeScale);
		Until(0.3f);
		Assert.True(Field("plane").activeSelf);
		Until(0.34f);
		Assert.False(Field("plane").activeSelf);
		Until(1.92f);
		Assert.True(((Animator)intro.GetField("jump2").GetValue(script)).GetBool("jump2"));
		Assert.Equal(0.6f, Time.timeScale);
		Until(3.32f);
		Assert.True(Field("panelFade").activeSelf);
		Assert.False(Field("thief").activeSelf);
		Until(5.02f);
		Assert.True(Field("map").activeSelf && Field("sceneCam").activeSelf && Field("thief").activeSelf);
		Assert.False(Field("mainCam").activeSelf || Field("spiderVideo").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// Player and controls come on between 9.9 and 10.02 s, and the canvas panel is gone again
		// by 12.02 s.
		Until(9.9f);
		Assert.False(Field("Player").activeSelf);
		Until(10.02f);
		Assert.True(Field("Player").activeSelf && Field("controls").activeSelf && Field("fightButtons").activeSelf && Field("canvasPanel").activeSelf);
		Assert.Equal(intro == typeof(jumpScrip2), Field("walkJoystick")?.activeSelf == true);
		Until(12.02f);
		Assert.False(Field("canvasPanel").activeSelf);
	}

	[Fact]
	public void RescueCarriesEachBodyToTheDropPointUntilTheWin()
	{
		// The four rounds use the suffixes "", "1", "2" and "3" for tags and body fields, while
		// the panels are named panel, panel2, panel3 and panel4.
		var carry = Add<holdBody>();
		Wire(carry, true);
		var drop = Add<destinationScript>();
		Wire(drop);
		for (int i = 0; i < 4; i++)
		{
			string n = i == 0 ? "" : i.ToString(), tag = "hold" + n;
			GameObject Field(string name) => (GameObject)typeof(holdBody).GetField(name).GetValue(carry);
			// Touching a body shows its panel. Within 1.1 s the body is swapped for the held copy
			// and the panel hides.
			Hit(carry, tag);
			Assert.True(Field(i == 0 ? "panel" : "panel" + (i + 1)).activeSelf);
			Engine.Run(1.1f);
			Assert.True(Field("holddeadBody" + n).activeSelf);
			Assert.False(Field("deadBody" + n).activeSelf || Field(i == 0 ? "panel" : "panel" + (i + 1)).activeSelf);
			// The scream sound stays on only while i is below 3, and only dropping the fourth body
			// shows win1.
			Assert.Equal(i < 3, carry.screamSound.activeSelf);
			Hit(drop, tag);
			Assert.True(drop.canvas.activeSelf);
			Assert.Equal(i == 3, drop.win1.activeSelf);
		}
		// After the last drop, the next route objects and the flying controls are on and the drop
		// point's animator is idle.
		Assert.True(drop.cube3.activeSelf && drop.arrow3.activeSelf && drop.flyButton.activeSelf && drop.walkJoystick.activeSelf);
		Assert.Equal("idle", drop.anim.state);

		var scream = Add<screamOn>();
		Wire(scream);
		var player = Add<Collider>("Player");
		// screamOn keeps its scream object on only while a Player is inside its trigger.
		scream.SendMessage("OnTriggerEnter", player);
		Assert.True(scream.scream.activeSelf);
		scream.SendMessage("OnTriggerExit", player);
		Assert.False(scream.scream.activeSelf);
		var swap = Add<flyONwalkOff>();
		Wire(swap);
		swap.joystick.SetActive(true);
		swap.SendMessage("OnTriggerEnter", player);
		Assert.False(swap.joystick.activeSelf);
		Assert.True(swap.flybutton.activeSelf);
		var brake = Add<brake>();
		Wire(brake);
		// The brake holds the fly pose while pressed and returns to idle on release. holdMan and
		// idleButton drive the same animator.
		brake.OnPointerDown(null);
		Assert.Equal("hold&fly", brake.anim.state);
		brake.OnPointerUp(null);
		Assert.Equal("idle", brake.anim.state);
		var man = Add<holdMan>();
		man.anim = brake.anim;
		man.hold();
		Assert.Equal("holdMan", brake.anim.state);
		var idle = Add<idleButton>();
		idle.anim = brake.anim;
		idle.idle();
		Assert.Equal("idle1", brake.anim.state);
	}

	[Fact]
	public void CarsResetTheirRotationAndDriveForward()
	{
		var reset = Add<reseter>();
		Wire(reset, true);
		reset.car2.transform.eulerAngles = new Vector3(10, 20, 30);
		// Ressett zeroes car2's rotation.
		reset.Ressett();
		Assert.Equal(new Vector3(0, 0, 0), reset.car2.transform.eulerAngles);
		var car = Add<move>();
		// Turned 90 degrees about the vertical axis, the car faces +x. After 0.2 s of driving it
		// should have moved 1 unit along x and none along z.
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		Engine.Run(0.2f);
		Assert.Equal(1f, car.transform.position.x, 4);
		Assert.Equal(0f, car.transform.position.z, 4);
	}
}
