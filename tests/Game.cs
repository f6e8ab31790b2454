using System.Linq;
using UnityEngine;

/// <summary>
/// Looks into the running scene for the tests, and starts a level past the first level's three pages.
/// </summary>
static class Game
{
	public static Play Level(int scene = 3)
	{
		var play = new Play(scene);
		for (int i = 0; i < 3; i++)
			play.Click("nguioops1");
		return play;
	}

	public static GameObject Named(string name) { return Host.objects.First(g => g.name == name); }
	public static int Count(string name) { return Host.objects.Count(g => g.name == name && g.live); }
	public static bool Flag(string name, string flag) { return Named(name).GetComponent<Animator>().GetBool(flag); }
	public static guilist Hud { get { return Named("nguiCamera").GetComponent<guilist>(); } }
	public static guiPic Meter { get { return Named("nguiCamera").GetComponent<guiPic>(); } }
	public static playerAI Player { get { return Named("player").GetComponent<playerAI>(); } }
	public static Vector3 At(string name) { return Named(name).transform.position; }

	public static void Put(float x, float y = 0.5f) { Named("player").transform.position = new Vector3(x, y, 0); }

	/// <summary>
	/// Releases the mouse over a world point, as a screen point from the main camera.
	/// </summary>
	public static void ClickAt(Play play, float x, float y)
	{
		var eye = Camera.main.transform.position;
		play.Mouse(x - eye.x, y - eye.y);
	}
	public static void ClickOn(Play play, string name) { ClickAt(play, At(name).x, At(name).y); }
}
