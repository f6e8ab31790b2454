/*
 * Checks the edge cases the job tests depend on: item caps and prerequisites, level bounds and
 * unlocking, crafting slots that exclude each other, recipe ground, meter thresholds, the pause
 * lock, the first-door tutorial and individual animation flags. Cases that differ only in their
 * input run as loops over tuples. Each loop pass opens its own scene and sets the PlayerPrefs keys
 * it reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// The rules, branches and bounds that the jobs rest on, related cases together.
/// </summary>
public class RuleTests
{
	static int Key(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>
	/// Opens a level, sets all five item keys to 1, waits two frames so the scene can update, and
	/// returns the Play.
	/// </summary>
	static Play Stocked()
	{
		var play = Level();
		foreach (var key in new[] { "Water", "SmartMao", "Grem", "Skin", "Mao" })
			PlayerPrefs.SetInt(key, 1);
		play.Wait(2);
		return play;
	}

	[Fact]
	public void Counts_stop_at_nine_and_smart_waits_for_the_ant()
	{
		var play = Level();
		// With Mao already at 9, collecting another mao leaves the count at 9 but still adds 5 to
		// the meter.
		PlayerPrefs.SetInt("Mao", 9);
		play.Key("a", 25);
		int meter = Meter.i;
		ClickOn(play, "mao");
		play.Wait(1);
		Assert.Equal(9, Key("Mao"));
		Assert.Equal(meter + 5, Meter.i);
		// Without the ant, clicking smart opens tutorial 3 with box 17 and time stopped. Closing
		// the tutorial leaves SmartMao at 0 and the smart item in place.
		Put(At("smart").x);
		play.Wait(1);
		ClickOn(play, "smart");
		Assert.True(Named("nguiIn_3").activeSelf && Hud.box[17].activeSelf);
		Assert.Equal(0, Time.timeScale);
		play.Click("nguiIn_3");
		play.Wait(50);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Key("SmartMao"));
		Assert.Equal(1, Count("smart"));
	}

	[Fact]
	public void Levels_stay_within_bounds_and_unlock_only_from_the_highest()
	{
		var play = new Play(1);
		// Stepping back from level 0 stays at 0, and stepping forward from level 2 stays at 2.
		play.Click("nguinextchoose2");
		Assert.Equal(0, Key("Level"));
		PlayerPrefs.SetInt("Level", 2);
		play.Click("nguinextchoose1");
		Assert.Equal(2, Key("Level"));
		// Each case wins level L in scene L+3 and checks OpenLevel. For example, (1, 1, 2) raises
		// OpenLevel to 2, while (0, 1, 1) leaves it at 1. Next then caps Level at 2 and the scene
		// at 5, so level 2 stays at Level 2 in scene 5.
		foreach (var (level, open, opened) in new[] { (0, 1, 1), (1, 1, 2), (2, 2, 2) })
		{
			play = Level(level + 3);
			PlayerPrefs.SetInt("Level", level);
			PlayerPrefs.SetInt("OpenLevel", open);
			Put(36);
			play.Key("w", 2);
			Assert.Equal(opened, Key("OpenLevel"));
			play.Click("nguiNext");
			Assert.Equal((System.Math.Min(level + 1, 2), System.Math.Min(level + 4, 5)), (Key("Level"), Host.scene));
		}
	}

	[Fact]
	public void Crafting_slots_are_exclusive_and_a_second_click_clears()
	{
		var play = Level();
		// Without the items, choosing recipe 3 leaves CreateStart at 0.
		play.Click("nguiCreate3");
		Assert.Equal(0, Key("CreateStart"));
		play = Stocked();
		// Choosing 1 and then 2 leaves only slot 2 selected, so only the middle of slot sprites
		// 7–9 is exbronbox.
		play.Click("nguiCreate1");
		play.Click("nguiCreate2");
		Assert.Equal(2, Key("CreateStart"));
		Assert.Equal(new[] { "bronbox", "exbronbox", "bronbox" }, Hud.sprit.Skip(7).Take(3).Select(s => s.spriteName));
		// Choosing 3 sets only trueCre3. Choosing it again clears CreateStart and resets all three
		// slot sprites.
		play.Click("nguiCreate3");
		Assert.Equal((3, 0, 0, 1), (Key("CreateStart"), Key("trueCre"), Key("trueCre2"), Key("trueCre3")));
		play.Click("nguiCreate3");
		Assert.Equal(0, Key("CreateStart"));
		Assert.All(Hud.sprit.Skip(7).Take(3), s => Assert.Equal("bronbox", s.spriteName));
	}

	[Fact]
	public void A_recipe_plants_only_on_its_ground()
	{
		var play = Stocked();
		// Recipe 1 on the ground at (3, -0.2) plants nothing and keeps both the selection and
		// Skin. Recipe 3 fails at (-10, -0.5), then plants at (3, -0.2), using up Grem and Skin.
		play.Click("nguiCreate1");
		ClickAt(play, 3, -0.2f);
		Assert.Equal((0, 1, 1), (Count("flower1"), Key("CreateStart"), Key("Skin")));
		play.Click("nguiCreate3");
		ClickAt(play, -10, -0.5f);
		Assert.Equal((0, 3), (Count("flower3"), Key("CreateStart")));
		ClickAt(play, 3, -0.2f);
		Assert.Equal((1, 0, 0), (Count("flower3"), Key("Grem"), Key("Skin")));
	}

	[Fact]
	public void Meter_ends_the_round_at_50_and_120_and_shows_three_digits()
	{
		// 51 and 119 keep the round running, while 50 and 120 end it with GameOver set, box 9
		// shown and timeScale 0.
		foreach (var (value, over) in new[] { (51, 0), (50, 1), (119, 0), (120, 1) })
		{
			var play = new Play(4);
			Meter.i = value;
			play.Wait(2);
			Assert.Equal(over, Key("GameOver"));
			Assert.Equal(over == 1, Hud.box[9].activeSelf);
			Assert.Equal(1 - over, Time.timeScale);
		}
		// The last pass leaves the meter at 120, shown as 1, 2, 0.
		Assert.Equal(new[] { "1", "2", "0" }, Hud.sprit.Take(3).Select(s => s.spriteName));
	}

	[Fact]
	public void Pause_toggles_and_game_over_locks_it()
	{
		var play = new Play(4);
		// Each click on Bagstop toggles timeScale and the Time key. After game over, another click
		// leaves time at 0.
		play.Click("nguiBagstop");
		Assert.Equal((0, 1), (Time.timeScale, Key("Time")));
		Assert.True(Hud.box[0].activeSelf);
		play.Click("nguiBagstop");
		Assert.Equal((1, 0), (Time.timeScale, Key("Time")));
		Assert.False(Hud.box[0].activeSelf || Hud.box[17].activeSelf);
		PlayerPrefs.SetInt("GameOver", 1);
		play.Wait(1);
		play.Click("nguiBagstop");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void The_first_door_shows_its_tutorial_before_it_opens()
	{
		var play = Level();
		// Without FirstDo, pressing s at the door at 17 shows tutorial 1, stops time and leaves
		// the player at x 17. After the tutorial is closed, a second s enters the door and sets
		// FirstDo.
		Put(17);
		play.Key("s", 1);
		Assert.True(Named("nguiIn_1").activeSelf && Hud.box[17].activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(17, At("player").x);
		play.Click("nguiIn_1");
		play.Key("s", 1);
		Assert.Equal(1, Key("FirstDo"));
		Assert.Equal(At("doorIn"), At("player"));
	}

	[Fact]
	public void Mended_slips_jump_and_plant_flags_heart_band_and_third_pair()
	{
		var play = Level();
		play.Key("a", 25);
		// catchR is set after taking the mao, and a jump replaces it with jumpR. Climbing at x 4
		// sets pa, and forcing state 8 swaps pa for pl.
		ClickOn(play, "mao");
		play.Wait(1);
		Assert.True(Flag("player", "catchR"));
		play.Key("space", 1);
		play.Wait(2);
		Assert.True(Flag("player", "jumpR"));
		Assert.False(Flag("player", "catchR"));
		Put(4);
		play.Key("w", 5);
		Assert.True(Flag("player", "pa"));
		Player.playerstate = 8;
		play.Wait(1);
		Assert.True(Flag("player", "pl"));
		Assert.False(Flag("player", "pa"));
		// A meter of 70 shows heartLow and 100 shows heartFast; heartNormal is off in both cases.
		foreach (var (value, heart) in new[] { (70, "heartLow"), (100, "heartFast") })
		{
			Meter.i = value;
			play.Wait(2);
			Assert.True(Named(heart).activeSelf);
			Assert.False(Named("heartNormal").activeSelf);
		}
		// At 55, every douuu rigidbody must stop being kinematic.
		Meter.i = 55;
		play.Wait(1);
		Assert.All(Named("bodies").GetComponent<dou>().douuu, b => Assert.False(b.rigidbody.isKinematic));
	}
}
