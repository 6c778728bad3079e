using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void SplashPlaysTheVoiceThenLoadsHomeWithTheMusic () {
		Host.Start();
		Host.Do("wait 6");
		Assert.Contains(Engine.Lines, l => l.EndsWith("BG plays intro voice"));
		Assert.Contains(Engine.Lines, l => l.EndsWith("scene Home loaded"));
		Assert.NotNull(GameObject.Find("BGScreen"));
		Assert.True(GameObject.Find("BG").GetComponent<Sound>().audioBG.isPlaying);
	}

	[Fact]
	public void WithSoundOffTheSplashIsSilent () {
		Host.Start();
		PlayerPrefs.SetInt("IsSound", 1);
		Host.Do("wait 6");
		Assert.DoesNotContain(Engine.Lines, l => l.Contains(" plays "));
		Assert.Contains(Engine.Lines, l => l.EndsWith("scene Home loaded"));
	}
}
