/*
 * Builds each scene's objects in code when Host.Load calls Build through the Host.scenes hook that
 * Play sets. The old scene is emptied first, and no Awake or Start runs until Build returns, so
 * every field set here is in place when the scripts wake. Every object comes from Make, whose
 * GameObject joins Host.objects as it is made. Box, Sprite, Floor, Plant, Water and Hanging add
 * parts to those objects. Objects made inactive are not live, so tag lookups, Awake, Start,
 * updates and colliders all skip them until a script activates them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code as the scenes hold them: 0 title, 1 level select, 2 loading,
/// 3 to 5 the levels, which share one layout. Objects a scene holds hidden start inactive.
/// </summary>
public static class Scenes
{
	public static void Build(int n)
	{
		// Any n other than 0, 1 and 2 builds the shared level layout, and inside Level only the
		// oops page depends on n.
		if (n == 0)
			Title();
		else if (n == 1)
			Choose();
		else if (n == 2)
			Make("loading").AddComponent<guiLoading>();
		else
			Level(n);
	}

	/// <summary>
	/// Positions are centres: Box sizes its collider around them, so a height-1 box made at y 0.5
	/// has its bottom at y 0.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Each name gets its index appended, so Many("box", 21, false) makes box0 to box20, all
	/// inactive.
	/// </summary>
	static GameObject[] Many(string name, int count, bool active = true)
	{
		return Enumerable.Range(0, count).Select(i => Make(name + i, active: active)).ToArray();
	}

	/// <summary>
	/// The z size is 1, but BoxCollider.Overlaps compares only x and y, so z placement never
	/// affects contact.
	/// </summary>
	static GameObject Box(GameObject g, float width, float height, bool trigger)
	{
		var box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 1);
		box.isTrigger = trigger;
		return g;
	}

	static UISprite Sprite(GameObject g, string sprite)
	{
		var s = g.AddComponent<UISprite>();
		s.spriteName = sprite;
		return s;
	}

	static void Title()
	{
		var start = Make("startFloor", tag: "nguiStartFloor");
		var pic = start.AddComponent<guiStartpic>();
		pic.me = Sprite(start, "1start");
		pic.i = 0.1f;
		Background();
		var menu = Make("menu");
		menu.AddComponent<Animator>();
		menu.AddComponent<mstay>();
		var scroll = Make("scroller", 0, 5).AddComponent<homove>();
		scroll.speed = 1;
		scroll.start = Make("scrollStart", 0, 5);
		scroll.end = -5;
		Make("camera", 0, 0, -10, "MainCamera").AddComponent<lockCamera>();
	}

	static void Background()
	{
		var back = Make("background");
		back.AddComponent<Animator>();
		back.AddComponent<backgroundanimation>();
	}

	static void Choose()
	{
		// Each choice object is named after its tag, so Play clicks it by that word and Show
		// prints the same word.
		foreach (var tag in new[] { "nguiChoBack", "nguiChoGo", "nguinextchoose1", "nguinextchoose2" })
			Make(tag, tag: tag).AddComponent<guiChose>();
		var pics = Make("levelPictures").AddComponent<guiChosepic>();
		pics.pic = Many("picture", 3).Select(g => Sprite(g, "")).ToArray();
		pics.box = Many("levelBox", 8);
		Background();
	}

	/// <summary>
	/// Along x, with the ground's top at y 0: the river's pit at -12..-8 with the dead zone at its
	/// bottom, a bank at -8..-6, the ground to 40 with items, a ladder up to a one-way platform, the
	/// hole's and the door's ways in, and the win zone at 36. The hole and the door lead to rooms at
	/// x 100 and 200. Items stand at z -1, before the player and the floors, for clicks.
	/// </summary>
	static void Level(int n)
	{
		var ui = Make("nguiCamera", tag: "nguiCamera");
		var list = ui.AddComponent<guilist>();
		var buttons = new Dictionary<string, GameObject>();
		foreach (var tag in new[] { "nguiIn_1", "nguiIn_2", "nguiIn_3", "nguiBagstop", "nguiPlay", "nguiCreate1", "nguiCreate2", "nguiCreate3",
			"nguiReturn", "nguiExit", "nguiOptation", "nguiNext", "nguiUP", "nguiDOWN", "nguiLEFT", "nguiRIGHT", "nguiJump" })
		{
			buttons[tag] = Make(tag, tag: tag);
			buttons[tag].AddComponent<guiBotton>().Guilist = list;
		}
		// The pause, game-over and win panels are the buttons that they hold.
		list.box = Many("box", 21, false);
		// Slots 0, 9 and 14 are swapped for real buttons. The replaced placeholders stay in
		// Host.objects, inactive, so Show never lists them.
		list.box[0] = buttons["nguiPlay"];
		list.box[9] = buttons["nguiReturn"];
		list.box[14] = buttons["nguiNext"];
		// These six start hidden, including the three just placed in list.box, so FindWithTag, and
		// with it Play's click, finds none of them until a script activates them.
		foreach (var tag in new[] { "nguiIn_1", "nguiIn_2", "nguiIn_3", "nguiPlay", "nguiReturn", "nguiNext" })
			buttons[tag].SetActive(false);
		for (int i = 18; i <= 20; i++)
			list.box[i].AddComponent<guifive>().a = 1;
		list.iNB = Many("recipePanel", 3, false);
		// There are fourteen slots. A blank name leaves slots 7, 8 and 9 null, and the loop below
		// fills them with the create buttons' own sprites, from 6 + 1 = 7 to 6 + 3 = 9.
		list.sprit = new[] { "meter100", "meter10", "meter1", "waterCount", "smartCount", "skinCount", "maoCount", "", "", "", "gremCount", "recipe1", "recipe2", "recipe3" }
			.Select(name => name == "" ? null : Sprite(Make(name), "0")).ToArray();
		for (int i = 1; i <= 3; i++)
		{
			buttons["nguiCreate" + i].AddComponent<guiCreateIn>();
			list.sprit[6 + i] = Sprite(buttons["nguiCreate" + i], "bronbox");
		}
		// The ui object carries the nguiCamera tag, so Show prints this meter's i, which is 85
		// when the scene is built.
		var meter = ui.AddComponent<guiPic>();
		meter.Guilist = list;
		meter.i = 85;
		ui.AddComponent<guiCreate>();
		var heart = ui.AddComponent<guiHeart>();
		heart.thisbox = Sprite(Make("heartLight"), "heart-light-1");
		heart.werrn = Sprite(Make("heartWarning"), "warning4");
		heart.heartt = Sprite(Make("heart"), "heart-normal-1");
		heart.wer = Make("warningBox", active: false);
		heart.box = Many("dial", 2);
		ui.AddComponent<heartsystem>().heartb = new[] { Make("heartNormal"), Make("heartFast", active: false), Make("heartLow", active: false) };
		Make("mission").AddComponent<guiMission>();
		if (n == 3)
		{
			var oops = Make("oops", tag: "nguioops1");
			var pages = oops.AddComponent<guiOOPSfirst>();
			pages.thisbox = Sprite(oops, "1oops");
			pages.box = oops;
			pages.box2 = Make("oopsBack");
		}

		// All three cameras are tagged MainCamera, but only camera0 is active, so Camera.main
		// returns it. The other two stand at x 106 and 206, the centres of the hole and door
		// floors.
		var cameras = new[] { Make("camera0", 0, 0.5f, -10, "MainCamera"), Make("camera1", 106, 2, -10, "MainCamera", false), Make("camera2", 206, 2, -10, "MainCamera", false) };
		foreach (var c in cameras)
			c.AddComponent<Camera>();
		var follow = cameras[0].AddComponent<cfllow>();
		// -8 is the bank's left edge and 36 is the win zone's x.
		follow.clocklx = -8;
		follow.clockrx = 36;
		follow.clockuy = 10;
		var shake = cameras[0].AddComponent<camboom>();
		shake.AA = -0.2f;
		shake.BB = 0.2f;
		shake.ii = 0.05f;
		Make("cameras").AddComponent<camerasystem>().kamera = cameras;

		// A centre at y 0.5 with a 1-high box puts the player's bottom on the ground's top at 0.
		// After the first fall step sinks it into the ground, Fall snaps it back to -0.5 + (1 + 1)
		// / 2 = 0.5.
		var player = Box(Make("player", 0, 0.5f, 0, "player"), 1, 1, false);
		player.AddComponent<Animator>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<playerY>();
		var ai = player.AddComponent<playerAI>();
		ai.inholee = Make("holeIn", 101, 0.5f);
		ai.outholee = Make("holeOut", 15.5f, 0.5f);
		ai.indoo = Make("doorIn", 201, 0.5f);
		ai.outdoo = Make("doorOut", 18.5f, 0.5f);
		ai.firstDo = buttons["nguiIn_1"];
		ai.clossss = Make("roof", -5, 3);
		ai.grayGui = list.box[17];

		// Floors are solid, so Fall lands bodies on them. The bank spans x -8 to -6 and the ground
		// -6 to 40, with no gap between. Each room floor spans 12 units from 100 or 200.
		Floor("bank", -7, -0.5f, 2, 1);
		Floor("ground", 17, -0.5f, 46, 1);
		Floor("holeFloor", 106, -0.5f, 12, 1);
		Floor("doorFloor", 206, -0.5f, 12, 1);
		Box(Make("pitBottom", -10, -3.5f), 4, 1, false);
		// The shelf spans x -4 to 0 and y 5.5 to 6, under the hanging bodies at x -3.5 to -1.
		Box(Make("shelf", -2, 5.75f), 4, 0.5f, false);
		// The platform spans x 4 to 10, with its top at 2.75 + 0.25 = 3, the value given to bY.
		var platform = Floor("platform", 7, 2.75f, 6, 0.5f).AddComponent<plan_Y_Open>();
		platform.bY = 3;
		platform.box = platform.gameObject;
		var hoya = Box(Make("hoya", 21, 1.75f, 0, "hoya"), 2, 0.5f, false);
		hoya.AddComponent<plan_Y_Open>().box = hoya;
		// All of these are triggers. dead spans y -3 to -2, just above the pit bottom's top at -3.
		foreach (var (tag, x, y, w, h) in new[] { ("turn", 4, 2, 1, 4), ("inhole", 14, 1, 1, 2), ("outhole", 110, 1, 1, 2), ("indo", 17, 1, 1, 2),
			("outdo", 210, 1, 1, 2), ("dead", -10, -2.5f, 4, 1), ("win", 36, 1.5f, 1, 3), ("close", -5, 1, 1, 2) })
			Box(Make(tag, x, y, 0, tag), w, h, true);
		foreach (var (tag, x) in new[] { ("xxx", -3), ("mao", -1.5f), ("skin", 2), ("ant", 7), ("smart", 10), ("waterrr", 12f) })
		{
			// Items stand at z -1, but Overlaps ignores z, so the player at z 0 still touches
			// them.
			var item = Box(Make(tag, x, 0.5f, -1, tag), 1, 1, true);
			item.AddComponent<Animator>();
			item.AddComponent<itemget>();
		}

		var planter = Make("planter");
		planter.AddComponent<AudioSource>();
		var grow = planter.AddComponent<growplant>();
		grow.pbgm = Enumerable.Range(0, 4).Select(i => new AudioClip { name = "sound" + i }).ToArray();
		// Slot 0 is null, so ids 1 to 3 sit at their own indices.
		grow.plantsPrefab = new GameObject[] { null, Plant(1), Plant(2), Plant(3) };
		grow.Guilist = list;
		grow.playerrrrrrr = player;
		grow.oopsbox = buttons["nguiIn_2"];
		grow.oopsantbox = buttons["nguiIn_3"];

		var monster = Box(Make("monster", 30, 0.5f, 0, "monster"), 0.5f, 0.5f, true).AddComponent<monsterAI>();
		monster.gameObject.AddComponent<Animator>();
		monster.speed = 0.3f;
		// Host.Prefab keeps the body, bullet and big bullet out of the scene, so they neither wake
		// nor collide until they are cloned.
		monster.boddddd = new[] { Host.Prefab(Make("body")) };
		monster.ss = Make("monsterFacing");
		monster.werrn = Sprite(Make("hurtWarning"), "warning4");
		monster.werrnbox = Make("hurtWarningBox", active: false);
		// The boss has no collider, so it takes part in no trigger or landing.
		var boss = Make("boss", 0, 5, 8.5f);
		boss.AddComponent<Animator>();
		boss.AddComponent<boss2>().bult = new[] { Host.Prefab(Make("bullet")), Host.Prefab(Make("bigBullet")) };

		var river = Box(Make("river", -10, -1, 0, "river"), 4, 2, true);
		river.AddComponent<Animator>();
		// Only water1 starts active. water3 spans x -12 to -6, reaching over the bank.
		river.AddComponent<riverscrip>().rivvv = new[] { Water("water1", -10, -1.5f, 4, 1), Water("water2", -10, -1, 4, 2), Water("water3", -9, -0.75f, 6, 2.5f) };
		var bodies = Make("bodies").AddComponent<dou>();
		bodies.ove = 80;
		bodies.ove2 = 70;
		bodies.ove3 = 60;
		bodies.douuu = Enumerable.Range(0, 6).Select(i => Hanging(-3.5f + i * 0.5f)).ToArray();
		var lights = Make("lights").AddComponent<han>();
		lights.ove = 60;
		lights.ove2 = 75;
		lights.ove3 = 90;
		// The thirty lights all print the same line, which Show folds into one line ending x30.
		// The crowd prints crowdStill once and crowd x33.
		lights.hanhan = Enumerable.Range(0, 30).Select(i => Make("light")).ToArray();
		Make("crowd").AddComponent<animationcutrl>().peoooo = Enumerable.Range(0, 34).Select(i => Make(i == 0 ? "crowdStill" : "crowd")).ToArray();
		var scenery = Make("scenery");
		scenery.AddComponent<Animation>();
		scenery.AddComponent<senceanimation>().cdd = 0.01f;
		Make("shadow").AddComponent<balckkkk>();
		Make("glow").AddComponent<gbwsystem>().gbw = new[] { Make("waterGlow", active: false) };
		var signs = Make("signs").AddComponent<bitchcu>();
		signs.bitc = Many("sign", 2, false);
		signs.plaaaaa = player;
		signs.bx = 5;
		signs.bx2 = 4;
		signs.by2 = 3;
	}

	static GameObject Floor(string name, float x, float y, float width, float height)
	{
		return Box(Make(name, x, y, 0, "floor"), width, height, false);
	}

	static GameObject Plant(int id)
	{
		// Instantiate clones this plant later. The original stays out of Host.objects, so it never
		// wakes or collides itself.
		var plant = Box(Host.Prefab(Make("flower" + id, tag: "flower")), 1, 1, true);
		plant.AddComponent<Animator>();
		if (id == 2)
			plant.AddComponent<turnman>();
		else
			plant.AddComponent<flowerAI>();
		return plant;
	}

	/// <summary>
	/// A stage of the rising river, which destroys floor it touches.
	/// </summary>
	static GameObject Water(string name, float x, float y, float width, float height)
	{
		// The stages other than water1 stay out of triggers and updates until a script activates
		// them.
		var water = Box(Make(name, x, y, active: name == "water1"), width, height, true);
		water.AddComponent<kkkk>();
		return water;
	}

	/// <summary>
	/// A body held over the shelf until dou lets it fall.
	/// </summary>
	static GameObject Hanging(float x)
	{
		var body = Box(Make("hanging", x, 9), 0.5f, 0.5f, false);
		var rigid = body.AddComponent<Rigidbody>();
		// A kinematic body without gravity is skipped by Fall, so it stays at y 9 until a script
		// changes its body.
		rigid.isKinematic = true;
		rigid.useGravity = false;
		return body;
	}
}
