using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One short test a job of shared/JOBS.md, each run from its scene as the start builds it.
/// </summary>
public class JobTests
{
	[Fact]
	public void Loading_waits_then_loads_the_chosen_level()
	{
		var play = new Play(2);
		PlayerPrefs.SetInt("Level", 1);
		play.Wait(140);
		Assert.Equal(2, Host.scene);
		play.Wait(120);
		Assert.Equal(4, Host.scene);
	}
}
