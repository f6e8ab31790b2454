/*
 * Drives one end-to-end test per job through the game's scenes. Each test opens a scene with new
 * Play(n) or Level(), then feeds it frames, keys, clicks and pad presses through Play, and reads
 * the results from scene objects, PlayerPrefs, Time.timeScale and Host.scene. Every assertion
 * depends on the exact frame counts passed to Wait, Key and Press. The tests share PlayerPrefs and
 * static objects, so parallel test execution is turned off for the whole assembly. Tests often set
 * a PlayerPrefs key and then wait a frame or two, so the scene's scripts update before the check.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One short test a job of shared/JOBS.md, each run from its scene as the start builds it.
/// </summary>
public class JobTests
{
	[Fact]
	public void Title_animates_and_a_click_opens_level_select()
	{
		var play = new Play();
		var sprite = GameObject.FindWithTag("nguiStartFloor").GetComponent<UISprite>();
		// Records sprite names in order and appends one only when it differs from the last entry,
		// so a frame held over many updates is listed once.
		var seen = new List<string>();
		for (int i = 0; i < 70; i++)
		{
			play.Wait(1);
			if (seen.Count == 0 || seen[^1] != sprite.spriteName)
				seen.Add(sprite.spriteName);
		}
		// The first 13 distinct frames must run from 1start up to 7start and back to 1start, so
		// the whole up-and-down pass has to finish within the 70 one-frame waits.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 6, 5, 4, 3, 2, 1 }.Select(n => n + "start"), seen.Take(13));
		Assert.Equal(0.4f, Named("menu").GetComponent<Animator>().speed);
		Assert.Equal(0.4f, Named("background").GetComponent<Animator>().speed);
		// One tuple checks the screen's width, height and fullscreen state together.
		Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
		Assert.InRange(At("scroller").y, 3.5f, 3.7f);
		// After 440 more frames the scroller's y is expected to have moved from the 3.5–3.7 band
		// into 4.5–5.
		play.Wait(440);
		Assert.InRange(At("scroller").y, 4.5f, 5f);
		Assert.True(Flag("background", "stayss"));
		play.Click("nguiStartFloor");
		// The click must switch Host.scene to 1 at once, with no Wait after it.
		Assert.Equal(1, Host.scene);
	}

	[Fact]
	public void Level_select_steps_the_level_and_shows_its_pictures()
	{
		var play = new Play(1);
		// Stepping forward from level 0 should land on 1, and the picture strip should list LV1,
		// 1-2, LV2.
		play.Click("nguinextchoose1");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal(new[] { "LV1", "1-2", "LV2" }, Named("levelPictures").GetComponent<guiChosepic>().pic.Select(p => p.spriteName));
		// Sets OpenLevel, then reloads scene 1 and lets one frame run before the next click.
		PlayerPrefs.SetInt("OpenLevel", 1);
		Application.LoadLevel(1);
		play.Wait(1);
		play.Click("nguinextchoose2");
		// Stepping back from 1 should return to 0 and show only levelBox0.
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
		Assert.True(Named("levelBox0").activeSelf);
		Assert.False(Named("levelBox1").activeSelf);
		play.Click("nguiChoGo");
		Assert.Equal(2, Host.scene);
		// Back is tested from a second Play on scene 1, because Go has already left that scene.
		new Play(1).Click("nguiChoBack");
		Assert.Equal(0, Host.scene);
	}

	[Fact]
	public void Loading_waits_then_loads_the_chosen_level()
	{
		var play = new Play(2);
		// With Level set to 1, scene 2 must still be active after 140 frames and must reach scene
		// 4 by frame 260. Scene 4 is Level 1 plus 3, the same offset RuleTests uses with
		// Level(level + 3).
		PlayerPrefs.SetInt("Level", 1);
		play.Wait(140);
		Assert.Equal(2, Host.scene);
		play.Wait(120);
		Assert.Equal(4, Host.scene);
	}

	[Fact]
	public void Keys_walk_climb_drop_and_jump()
	{
		var play = Level();
		var player = Player;
		// Holding d for 66 frames should bring the player to x ≈ 4 with state 4 and the walkR flag
		// set.
		play.Key("d", 66);
		Assert.InRange(At("player").x, 3.9f, 4.1f);
		Assert.Equal(4, player.playerstate);
		Assert.True(Flag("player", "walkR"));
		// Holding w then lifts the player to y 2–2.5, turns gravity off and sets flag pa.
		play.Key("w", 30);
		Assert.InRange(At("player").y, 2f, 2.5f);
		Assert.False(player.rigidbody.useGravity);
		Assert.True(Flag("player", "pa"));
		// Pressing a during the climb gives state 2 and walkL. After 50 more frames the player
		// must be back at y 0.5 to three decimals.
		play.Key("a", 10);
		Assert.Equal(2, player.playerstate);
		Assert.True(Flag("player", "walkL"));
		play.Wait(50);
		Assert.Equal(0.5f, At("player").y, 3);
		// Pressing s gives state 3. Space plus one frame gives state 5, with the player above y
		// 0.5.
		play.Key("s", 1);
		Assert.Equal(3, player.playerstate);
		play.Key("space", 1);
		play.Wait(1);
		Assert.Equal(5, player.playerstate);
		Assert.True(At("player").y > 0.5f);
		// State 8 is forced directly, and it must fall back to 0 within 30 frames.
		player.playerstate = 8;
		play.Wait(30);
		Assert.Equal(0, player.playerstate);
	}

	[Fact]
	public void Pad_buttons_move_climb_drop_and_jump()
	{
		var play = Level();
		var player = Player;
		// Pressing right for 25 frames reaches x ≈ 2, then pressing left for 50 frames reaches x ≈
		// -2. That is 2/25 and 4/50, so 0.08 per frame in both directions.
		play.Press("nguiRIGHT", 25);
		Assert.InRange(At("player").x, 1.9f, 2.1f);
		play.Press("nguiLEFT", 50);
		Assert.InRange(At("player").x, -2.1f, -1.9f);
		Assert.Equal(0, player.playerstate);
		// Each pad button is pressed, held for 3 frames, checked for its state, then released, so
		// the next button starts from a released pad.
		foreach (var (tag, state) in new[] { ("nguiUP", 1), ("nguiDOWN", 3), ("nguiJump", 5) })
		{
			GameObject.FindWithTag(tag).SendMessage("OnPress", true);
			play.Wait(3);
			Assert.Equal(state, player.playerstate);
			GameObject.FindWithTag(tag).SendMessage("OnPress", false);
		}
		// After the jump, box 16 is shown and the player is above y 0.7. The box must be gone 30
		// frames later.
		Assert.True(Hud.box[16].activeSelf);
		Assert.True(At("player").y > 0.7f);
		play.Wait(30);
		Assert.False(Hud.box[16].activeSelf);
		var jump = GameObject.FindWithTag("nguiJump");
		// Even with jump held for 80 frames, the player must end at y 0.5.
		jump.SendMessage("OnPress", true);
		play.Wait(80);
		Assert.Equal(0.5f, At("player").y, 3);
		jump.SendMessage("OnPress", false);
	}

	[Fact]
	public void Triggers_move_the_player_and_switch_cameras()
	{
		var play = Level();
		// Put moves the player to an x, or an x and y. Each step then presses a key or waits a
		// frame so the trigger at that spot can act.
		Put(14);
		// Pressing w at x 14 must place the player exactly at holeIn and switch camera0 off and
		// camera1 on. Standing at 110 returns the player to holeOut and camera0.
		play.Key("w", 1);
		Assert.Equal(At("holeIn"), At("player"));
		Assert.True(Named("camera1").activeSelf);
		Assert.False(Named("camera0").activeSelf);
		Put(110);
		play.Wait(1);
		Assert.Equal(At("holeOut"), At("player"));
		Assert.True(Named("camera0").activeSelf);
		// FirstDo is set first so the door at 17 lets the player through; without it, RuleTests
		// shows the tutorial appearing instead.
		PlayerPrefs.SetInt("FirstDo", 1);
		Put(17);
		play.Key("s", 1);
		Assert.Equal(At("doorIn"), At("player"));
		Assert.True(Named("camera2").activeSelf);
		Put(210);
		play.Wait(1);
		Assert.Equal(At("doorOut"), At("player"));
		// The roof is hidden at x -5 and shown again at x 0.
		Put(-5);
		play.Wait(1);
		Assert.False(Named("roof").activeSelf);
		Put(0);
		play.Wait(1);
		Assert.True(Named("roof").activeSelf);
		Put(40);
		play.Wait(1);
		// With the player at x 40, camera0 must sit at x 36.
		Assert.Equal(36, At("camera0").x);
		Put(At("monster").x);
		play.Wait(1);
		Assert.Equal(9, Player.playerstate);
		// Pressing w at x 36 sets both Winner and OpenLevel to 1.
		Put(36);
		play.Key("w", 2);
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("Winner"), PlayerPrefs.GetInt("OpenLevel")));
		// A fresh scene 4 is used so that placing the player at (-10, -2.5) can be checked on its
		// own; it must set GameOver within one frame.
		play = new Play(4);
		Put(-10, -2.5f);
		play.Wait(1);
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
	}

	[Fact]
	public void Meter_falls_and_drives_the_heart_displays()
	{
		var play = Level();
		var meter = Meter;
		// The meter starts at 85 and loses exactly 1 over 101 frames.
		Assert.Equal(85, meter.i);
		play.Wait(101);
		Assert.Equal(84, meter.i);
		// From 110, the meter drops to 109 in 80 frames and the fast heart is shown. Set to 90, it
		// holds at 90 for 80 frames.
		meter.i = 110;
		play.Wait(80);
		Assert.Equal(109, meter.i);
		Assert.StartsWith("heart-fast", Named("heart").GetComponent<UISprite>().spriteName);
		Assert.True(Named("heartFast").activeSelf);
		meter.i = 90;
		play.Wait(80);
		Assert.Equal(90, meter.i);
		// Three digit sprites show 90 as 0, 9, 0, with the leading zero kept.
		Assert.Equal(new[] { "0", "9", "0" }, Hud.sprit.Take(3).Select(s => s.spriteName));
		Assert.StartsWith("heart-normal", Named("heart").GetComponent<UISprite>().spriteName);
		Assert.True(Named("heartNormal").activeSelf);
		Assert.False(Named("warningBox").activeSelf);
		Assert.True(Named("lights").GetComponent<han>().hanhan[20].activeSelf);
		// At 55 the low heart and the warning box show, hanhan[0] is off, and every douuu sits
		// below y 9. The round is still running at this point.
		meter.i = 55;
		play.Wait(80);
		Assert.StartsWith("heart-low", Named("heart").GetComponent<UISprite>().spriteName);
		Assert.True(Named("heartLow").activeSelf);
		Assert.True(Named("warningBox").activeSelf);
		Assert.False(Named("lights").GetComponent<han>().hanhan[0].activeSelf);
		Assert.All(Named("bodies").GetComponent<dou>().douuu, b => Assert.True(b.transform.position.y < 9));
		Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
		// Lowering the meter to 50 ends the round after a single frame.
		meter.i = 50;
		play.Wait(1);
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
	}

	[Fact]
	public void Hud_pauses_closes_tutorials_and_ends_the_round()
	{
		// Scene 3 opens with time stopped. Three clicks on nguioops1 step the oops sprite through
		// its three pages, then hide it and restart time.
		var play = new Play(3);
		Assert.Equal(0, Time.timeScale);
		var pages = new List<string>();
		for (int i = 0; i < 3; i++)
		{
			pages.Add(Named("oops").GetComponent<UISprite>().spriteName);
			play.Click("nguioops1");
		}
		Assert.Equal(new[] { "1oops", "2oops", "3oops" }, pages);
		Assert.False(Named("oops").activeSelf);
		Assert.Equal(1, Time.timeScale);
		play.Wait(150);
		Assert.False(Named("mission").activeSelf);
		// Pausing shows boxes 0 and 17 and stops time; Play hides both boxes and restarts time.
		play.Click("nguiBagstop");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Hud.box[0].activeSelf && Hud.box[17].activeSelf);
		play.Click("nguiPlay");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Hud.box[0].activeSelf || Hud.box[17].activeSelf);
		// Each tutorial panel is shown again with time stopped, and one frame passes before its
		// click. The click must hide the panel and set timeScale back to 1.
		foreach (var tag in new[] { "nguiIn_1", "nguiIn_2", "nguiIn_3" })
		{
			Named(tag).SetActive(true);
			Time.timeScale = 0;
			play.Wait(1);
			play.Click(tag);
			Assert.False(Named(tag).activeSelf);
			Assert.Equal(1, Time.timeScale);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("FirstDo"));
		// Holding Skin and Mao shows box 18 after 2 frames, and the box is hidden 51 frames later.
		PlayerPrefs.SetInt("Skin", 1);
		PlayerPrefs.SetInt("Mao", 1);
		play.Wait(2);
		Assert.True(Hud.box[18].activeSelf);
		play.Wait(51);
		Assert.False(Hud.box[18].activeSelf);
		// Game over shows boxes 9 and 17 and stops time. Return reloads scene 3 with GameOver and
		// Skin both back at 0.
		PlayerPrefs.SetInt("GameOver", 1);
		play.Wait(1);
		Assert.True(Hud.box[9].activeSelf && Hud.box[17].activeSelf);
		Assert.Equal(0, Time.timeScale);
		play.Click("nguiReturn");
		Assert.Equal(3, Host.scene);
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("GameOver"), PlayerPrefs.GetInt("Skin")));
		// The reloaded scene shows its three oops pages again, so they are clicked through before
		// Winner is set.
		for (int i = 0; i < 3; i++)
			play.Click("nguioops1");
		PlayerPrefs.SetInt("Winner", 1);
		play.Wait(1);
		Assert.True(Hud.box[14].activeSelf);
		// Next from a win moves to scene 4 and sets Level to 1.
		play.Click("nguiNext");
		Assert.Equal((4, 1), (Host.scene, PlayerPrefs.GetInt("Level")));
		PlayerPrefs.SetInt("GameOver", 1);
		play.Wait(1);
		Assert.Equal(0, Time.timeScale);
		play.Click("nguiOptation");
		Assert.Equal(1, Host.scene);
		// After game over, Option leads to scene 1. Go then passes through loading and reaches
		// scene 4 within 260 frames, which covers the 140 + 120 seen in the loading test.
		play.Click("nguiChoGo");
		play.Wait(260);
		Assert.Equal(4, Host.scene);
		new Play(4).Click("nguiExit");
		Assert.Equal(0, Host.scene);
	}

	[Fact]
	public void Clicked_items_are_collected_on_touch()
	{
		var play = Level();
		var camera = Named("camera0").transform;
		// Walking left for 25 frames brings the player to the mao before it is clicked.
		play.Key("a", 25);
		int meter = Meter.i;
		ClickOn(play, "mao");
		play.Wait(1);
		// Collecting mao sets Mao to 1, adds 5 to the meter, shows box 11 and sets state 6.
		Assert.Equal(1, PlayerPrefs.GetInt("Mao"));
		Assert.Equal(meter + 5, Meter.i);
		Assert.True(Hud.box[11].activeSelf);
		Assert.Equal(6, Player.playerstate);
		// Records the camera's x offset from the player for 30 frames. Some offset above 1e-4
		// proves the camera shook, and a final offset of 0 to four places proves it settled.
		var shake = new List<float>();
		for (int i = 0; i < 30; i++)
		{
			play.Wait(1);
			shake.Add(camera.position.x - At("player").x);
		}
		Assert.Contains(shake, d => System.Math.Abs(d) > 1e-4);
		Assert.Equal(0, shake[^1], 4);
		Assert.Equal(0, Count("mao"));
		// Each item is reached with Put, clicked, and given 50 frames to be taken. ant comes
		// before smart because RuleTests shows smart stays in place without the ant.
		foreach (var item in new[] { "xxx", "skin", "ant", "smart", "waterrr" })
		{
			Put(At(item).x);
			play.Wait(1);
			ClickOn(play, item);
			play.Wait(50);
			Assert.Equal(0, Count(item));
		}
		Assert.Equal((1, 1, 1, 1), (PlayerPrefs.GetInt("Grem"), PlayerPrefs.GetInt("Skin"), PlayerPrefs.GetInt("SmartMao"), PlayerPrefs.GetInt("Water")));
		Assert.True(Player.haveant && Player.havewater);
	}

	[Fact]
	public void Recipes_unlock_and_plant_on_their_ground()
	{
		var play = Level();
		// Having Skin and Mao for 2 frames unlocks recipe 1 (CreateOpen1 becomes 1) and turns
		// sprit[11] white.
		PlayerPrefs.SetInt("Skin", 1);
		PlayerPrefs.SetInt("Mao", 1);
		play.Wait(2);
		Assert.Equal(1, PlayerPrefs.GetInt("CreateOpen1"));
		Assert.Equal(Color.white, Hud.sprit[11].color);
		// Choosing recipe 1 sets CreateStart to 1 and switches slot sprite 7 to exbronbox.
		play.Click("nguiCreate1");
		Assert.Equal(1, PlayerPrefs.GetInt("CreateStart"));
		Assert.Equal("exbronbox", Hud.sprit[7].spriteName);
		// Holding the button for 60 frames shows iNB[0]; releasing it hides iNB[0] within 60
		// frames.
		var button = GameObject.FindWithTag("nguiCreate1");
		button.SendMessage("OnPress", true);
		play.Wait(60);
		Assert.True(Hud.iNB[0].activeSelf);
		button.SendMessage("OnPress", false);
		play.Wait(60);
		Assert.False(Hud.iNB[0].activeSelf);
		// Planting at (-10, -0.5) puts flower1 at z -3. It uses up Skin and Mao, clears
		// CreateStart and CreateOpen1, resets the slot sprite, shows box 2 and sets state 8.
		ClickAt(play, -10, -0.5f);
		Assert.Equal(new Vector3(-10, -0.5f, -3), At("flower1"));
		Assert.Equal((0, 0, 0, 0), (PlayerPrefs.GetInt("Skin"), PlayerPrefs.GetInt("Mao"), PlayerPrefs.GetInt("CreateStart"), PlayerPrefs.GetInt("CreateOpen1")));
		Assert.Equal("bronbox", Hud.sprit[7].spriteName);
		Assert.True(Hud.box[2].activeSelf);
		Assert.Equal(8, Player.playerstate);
	}

	[Fact]
	public void Plants_grow_and_wither()
	{
		var play = Level();
		// Stocking all four items unlocks recipes 2 and 3 after one frame. They are then planted
		// at x 3 and x 5 on y -0.2.
		foreach (var key in new[] { "Water", "SmartMao", "Grem", "Skin" })
			PlayerPrefs.SetInt(key, 1);
		play.Wait(1);
		play.Click("nguiCreate2");
		ClickAt(play, 3, -0.2f);
		play.Click("nguiCreate3");
		ClickAt(play, 5, -0.2f);
		// Neither plant is grown at 45 frames and both are by 55. After 700 more frames flower3 is
		// gone and flower2 remains.
		play.Wait(45);
		Assert.False(Flag("flower2", "growok") || Flag("flower3", "growok"));
		play.Wait(10);
		Assert.True(Flag("flower2", "growok") && Flag("flower3", "growok"));
		play.Wait(700);
		Assert.Equal(0, Count("flower3"));
		Assert.Equal(1, Count("flower2"));
	}

	[Fact]
	public void Monster_walks_hurts_and_fights_flowers()
	{
		var play = Level();
		float x = At("monster").x;
		play.Wait(50);
		// The monster moves 0.3 to the left over 50 frames, which is 0.006 per frame.
		Assert.Equal(x - 0.3f, At("monster").x, 2);
		int meter = Meter.i;
		// Standing 0.5 left of the monster costs 5 meter, spawns one body, and shows box 15 and
		// the hurt warning.
		Put(At("monster").x - 0.5f);
		play.Wait(1);
		Assert.Equal(meter - 5, Meter.i);
		Assert.Equal(1, Count("body"));
		Assert.True(Hud.box[15].activeSelf && Named("hurtWarningBox").activeSelf);
		play.Wait(251);
		// By 251 frames later the meter has fallen 10 to 13 below the value before the hit, the 5
		// from the hit included.
		Assert.InRange(Meter.i, meter - 13, meter - 10);
		// A plantsPrefab[1] placed on the monster for one frame and then moved away leaves the
		// body in place. Only the player moving to x 0 removes it.
		var flower = Object.Instantiate(Named("planter").GetComponent<growplant>().plantsPrefab[1], At("monster"), Quaternion.identity) as GameObject;
		play.Wait(1);
		flower.transform.position = new Vector3(0, 10, 0);
		play.Wait(1);
		Assert.Equal(1, Count("body"));
		Put(0);
		play.Wait(1);
		Assert.Equal(0, Count("body"));
		var monster = Named("monster").GetComponent<monsterAI>();
		// With the flower back on the monster, after 100 frames its hp is between 1 and 480 and
		// its state is 1. It must be gone after 300 more frames.
		flower.transform.position = At("monster");
		play.Wait(100);
		Assert.InRange(monster.hp, 1, 480);
		Assert.Equal(1, monster.state);
		play.Wait(300);
		Assert.Equal(0, Count("monster"));
	}

	[Fact]
	public void Boss_glides_in_and_fires_volleys()
	{
		var play = Level();
		play.Wait(200);
		// Comparing the ToString forms matches Vector3's rounded text instead of exact floats.
		Assert.Equal(new Vector3(0, 0.36f, 8.5f).ToString(), At("boss").ToString());
		play.Wait(40);
		Assert.Equal(0, Count("bullet"));
		// Waits up to 20 frames for the first bullet. atkM must be set when the first bullet
		// appears and clear 10 frames later with 8 bullets out. After 150 more frames there are 24
		// bullets and 2 big ones.
		for (int i = 0; i < 20 && Count("bullet") == 0; i++)
			play.Wait(1);
		Assert.True(Flag("boss", "atkM"));
		play.Wait(10);
		Assert.Equal(8, Count("bullet"));
		Assert.False(Flag("boss", "atkM"));
		play.Wait(150);
		Assert.Equal((24, 2), (Count("bullet"), Count("bigBullet")));
	}

	[Fact]
	public void World_rises_opens_and_shows()
	{
		var play = Level();
		Assert.True(Named("water1").activeSelf);
		play.Wait(205);
		// At frame 205 the river sets g1 and s2, water2 replaces water1, and one bank remains.
		// After 300 more frames g2 and s3 are set, water3 shows and the bank is gone.
		Assert.True(Flag("river", "g1") && Flag("river", "s2") && Named("water2").activeSelf);
		Assert.False(Named("water1").activeSelf);
		Assert.Equal(1, Count("bank"));
		play.Wait(300);
		Assert.True(Flag("river", "g2") && Flag("river", "s3") && Named("water3").activeSelf);
		Assert.Equal(0, Count("bank"));
		// The platform collider is off until the player is placed at (7, 3.5). It must then hold
		// the player at y 3.5 and show both signs. Pressing s turns the collider off, and the
		// player falls back to y 0.5 within 45 frames.
		var platform = Named("platform").GetComponent<BoxCollider>();
		Assert.False(platform.enabled);
		Put(7, 3.5f);
		play.Wait(20);
		Assert.True(platform.enabled);
		Assert.Equal(3.5f, At("player").y, 2);
		Assert.True(Named("sign0").activeSelf && Named("sign1").activeSelf);
		play.Key("s", 1);
		Assert.False(platform.enabled);
		play.Wait(45);
		Assert.Equal(0.5f, At("player").y, 2);
		Assert.False(Named("hoya").GetComponent<BoxCollider>().enabled);
		// Setting havewater clears every shadow and shows waterGlow. crowdStill stays hidden until
		// the static playerAI.anima is set to 0, at which point the scenery plays "stay".
		Player.havewater = true;
		play.Wait(1);
		Assert.Equal(0, Count("shadow"));
		Assert.True(Named("waterGlow").activeSelf);
		Assert.False(Named("crowdStill").activeSelf);
		playerAI.anima = 0;
		play.Wait(1);
		Assert.True(Named("crowdStill").activeSelf);
		Assert.True(Named("scenery").GetComponent<Animation>().IsPlaying("stay"));
	}
}
