using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// What Unity does as host for a player: passes on keys, the mouse and NGUI's presses and clicks,
/// and runs the frames; one typed command at a time.
/// </summary>
public class Play
{
	public Play(int scene = 0)
	{
		Host.scenes = Scenes.Build;
		Host.ClearPrefs();
		Time.timeScale = 1;
		Host.Load(scene);
	}

	public bool Wait(int frames)
	{
		for (int i = 0; i < frames; i++)
			Host.Step();
		return true;
	}

	public bool Key(string key, int frames)
	{
		Host.Hold(key);
		Wait(frames);
		Host.Release(key);
		return Wait(1);
	}

	public bool Press(string tag, int frames)
	{
		var button = GameObject.FindWithTag(tag);
		if (button == null)
			return false;
		button.SendMessage("OnPress", true);
		Wait(frames);
		button.SendMessage("OnPress", false);
		return Wait(1);
	}

	/// <summary>
	/// NGUI's click: a press, then with the left button released, the release and OnClick.
	/// </summary>
	public bool Click(string tag)
	{
		var button = GameObject.FindWithTag(tag);
		if (button == null)
			return false;
		button.SendMessage("OnPress", true);
		Host.Mouse(Input.mousePosition, true);
		button.SendMessage("OnPress", false);
		button.SendMessage("OnClick");
		Host.Mouse(Input.mousePosition, false);
		return Wait(1);
	}

	/// <summary>
	/// Releases the left button at a screen point: world units from the camera.
	/// </summary>
	public bool Mouse(float x, float y)
	{
		Host.Mouse(new Vector3(x, y, 0), true);
		return Wait(1);
	}

	public string Run(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return "";
		if (w[0] == "show")
			return Show();
		var before = Show().Split('\n');
		try
		{
			bool done = w[0] switch
			{
				"wait" => Wait(int.Parse(w[1])),
				"key" => Key(w[1], int.Parse(w[2])),
				"press" => Press(w[1], int.Parse(w[2])),
				"click" => Click(w[1]),
				"mouse" => Mouse(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture)),
				_ => throw new FormatException(),
			};
			if (!done)
				return "no active button tagged " + w[1];
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			return "commands: wait N, key K N, press TAG N, click TAG, mouse X Y, show";
		}
		var after = Show().Split('\n');
		var changes = before.Except(after).Select(l => "- " + l).Concat(after.Except(before).Select(l => "+ " + l));
		return changes.Any() ? string.Join("\n", changes) : "no change";
	}

	/// <summary>
	/// What the screen would show: the scene, time, keys, meter, player and each active object.
	/// </summary>
	public string Show()
	{
		var lines = new List<string>
		{
			"scene " + Host.scene + ", time scale " + Time.timeScale,
			"prefs " + string.Join(" ", PlayerPrefs.keys.Select(k => k.Key + "=" + k.Value)),
		};
		var ui = GameObject.FindWithTag("nguiCamera");
		if (ui != null)
			lines.Add("meter " + ui.GetComponent<guiPic>().i);
		var player = GameObject.FindWithTag("player");
		if (player != null)
			lines.Add("player at " + player.transform.position + " state " + player.GetComponent<playerAI>().playerstate);
		foreach (var g in Host.objects.Where(g => g.live))
			lines.Add(Describe(g));
		return string.Join("\n", lines.GroupBy(l => l).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key));
	}

	static string Describe(GameObject g)
	{
		var s = g.name + " " + g.transform.position;
		var sprite = g.GetComponent<UISprite>();
		if (sprite != null)
			s += " sprite " + sprite.spriteName + " " + sprite.color;
		var animator = g.GetComponent<Animator>();
		if (animator != null && animator.on.Count > 0)
			s += " flags " + string.Join(",", animator.on);
		return s;
	}
}
