/*
 * Checks the back-key dialog and the ad calls by the lines the game printed, the time scale, the
 * sound pause and which dialog objects are active.
 */
using UnityEngine;
using Xunit;

public class DialogTests
{
	[Fact]
	public void TheBackKeyPausesAndOpensTheDialogWhoseButtonsContinueRateShowMoreGamesAndQuit () {
		Game.Start("wait 6", "key back", "key back");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		// Both banner hides are counted here, after two back presses.
		Assert.Equal(2, Game.Count("ad: banner hidden"));
		Assert.True(Game.Get("DialogQuit").activeSelf);
		Assert.True(Game.Get("rateButt").activeSelf);
		Assert.False(Game.Get("no2").activeSelf);
		Game.Do("click no1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Equal(2, Game.Count("ad: banner shown"));
		Assert.False(Game.Get("DialogQuit").activeSelf);
		Game.Do("key back", "click rateButt", "click otherGame");
		Assert.True(Game.Printed("opens URL market://details?id=net.veldevik.NewbornBabyBedTime"));
		Assert.True(Game.Printed("opens URL market://search?q=pub:Sample+Studio"));

		// The dialog also opens over Play1 after BTNext, and each close shows the banner again,
		// bringing the shown count to 4. The yes1 button quits and leaves the time scale at 1.
		Game.Do("click no1", "load Play1", "wait 1", "click BTNext", "key back", "click no1");
		Assert.Equal(4, Game.Count("ad: banner shown"));
		Game.Do("key back", "click yes1");
		Assert.True(Engine.quit);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AdsAreMadeOnceTheBannerShowsWhereEnabledAndAClosedInterstitialIsReplaced () {
		// Across Play1 and Man1 the banner and the interstitial are each loaded once. Closing the
		// interstitial from HomeLoading loads a second one, which is ready at once.
		Game.Start("wait 6", "load Play1", "wait 0.1", "load Man1", "wait 0.1");
		Assert.Equal(1, Game.Count("ad: banner loaded"));
		Assert.Equal(1, Game.Count("ad: interstitial loaded"));
		Assert.Equal(2, Game.Count("ad: banner shown"));
		Game.Do("load HomeLoading", "send LoadingScreen ShowInterStitial");
		Assert.True(Game.Printed("log: close called"));
		Assert.Equal(2, Game.Count("ad: interstitial loaded"));
		Assert.True(MyAdsManager.interstitial.IsLoaded());
	}
}
