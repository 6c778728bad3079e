/*
 * These tests check the splash: the intro voice plays with the banner hidden, then Home loads with
 * the banner shown and BG music playing. With the IsSound pref set to 1, nothing plays, but Home
 * still loads.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void SplashPlaysTheVoiceThenLoadsHomeWithTheMusic () {
		Game.Start("wait 6");
		Assert.True(Game.Printed("BG plays intro voice"));
		Assert.True(Game.Printed("ad: banner hidden"));
		Assert.True(Game.Printed("scene Home loaded"));
		Assert.True(Game.Printed("ad: banner shown"));
		Assert.NotNull(GameObject.Find("BGScreen"));
		Assert.True(Game.Get<Sound>("BG").audioBG.isPlaying);
	}

	[Fact]
	public void WithSoundOffTheSplashIsSilent () {
		Game.Start();
		// The pref is set before any wait so the splash reads it. An IsSound value of 1 means
		// silent, as the assertion shows.
		PlayerPrefs.SetInt("IsSound", 1);
		Game.Do("wait 6");
		Assert.DoesNotContain(Engine.Lines, l => l.Contains(" plays "));
		Assert.True(Game.Printed("scene Home loaded"));
	}
}
