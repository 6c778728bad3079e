/*
 * Drives the menu, sound button, loading screen and intro through host commands. Checks printed
 * lines, object states, saved preferences and the loading policy kept on LoadAdsApp.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TermsPopupOpensThePrivacyPageClosesAndGoesOn () {
		Game.Start("wait 6", "click BtnPrivacy");
		Assert.True(Game.Printed("opens URL http://www.veldevik.net/privacy/"));
		Game.Do("click BtnClose");
		Assert.False(Game.Get("TermOfUse").activeSelf);
		Game.Do("load Home", "click BtnOK");
		Assert.True(Game.Printed("scene HomeLoading loaded"));
	}

	[Fact]
	public void SoundButtonTurnsTheSoundOffAndOnAgain () {
		// IsSound 1 goes with sound off: the button shows the no music sprite, background music
		// stops and a cry call prints nothing. A second click saves 0 and plays the music again.
		Game.Start("wait 6", "click SoundButton");
		Assert.Equal(1, PlayerPrefs.GetInt("IsSound"));
		Assert.Equal("no music", Game.Get<SpriteRenderer>("SoundButton").sprite.name);
		Assert.True(Game.Printed("BG plays click"));
		Assert.False(Game.Get<Sound>("BG").audioBG.isPlaying);
		Game.Get<SoundEffect>("BGScreen").PlayAudioCry();
		Assert.False(Game.Printed("BGScreen plays cry"));

		Game.Do("click SoundButton");
		Assert.Equal(0, PlayerPrefs.GetInt("IsSound"));
		Assert.Equal("music", Game.Get<SpriteRenderer>("SoundButton").sprite.name);
		Assert.True(Game.Get<Sound>("BG").audioBG.isPlaying);
	}

	[Fact]
	public void LoadingCountsDownShowsTheAdAtShowTimeAndGoesToTheSavedScene () {
		Game.Start("wait 6");
		PlayerPrefs.SetInt("Scene", 1);
		Game.Do("load Loading", "wait 0.1");
		Assert.Equal(0.5f, Game.Get<Animator>("ImageLoad").speed);
		Assert.True(Game.Get<Animator>("ImageLoad").enabled);
		// The ad is not shown by 1.6 seconds but is by 2.1, which fits showTime 2. Saved scene 1
		// leads to Play1.
		Game.Do("wait 1.5");
		Assert.False(Game.Printed("ad: interstitial shown"));
		Game.Do("wait 0.5");
		Assert.True(Game.Printed("ad: interstitial shown"));
		Assert.True(Game.Printed("scene Play1 loaded"));
	}

	[Fact]
	public void LoadingCaseOneShowsTheAdFirstThenTheBarForLoadTime () {
		Game.Start("wait 6");
		// Case 1 hides the Canvas while the ad shows and brings it back by 0.6 seconds. Play2
		// comes only between 4.1 and 4.6 seconds.
		Game.Get<LoadRemotePolicy>("LoadAdsApp").caseToUse = 1;
		PlayerPrefs.SetInt("Scene", 2);
		Game.Do("load Loading", "wait 0.1");
		Assert.False(Game.Get("Canvas").activeSelf);
		Assert.True(Game.Printed("ad: interstitial shown"));
		Game.Do("wait 0.5");
		Assert.True(Game.Get("Canvas").activeSelf);
		Assert.True(Game.Get<Animator>("ImageLoad").enabled);
		Game.Do("wait 3.5");
		Assert.False(Game.Printed("scene Play2 has no builder here: empty scene"));
		Game.Do("wait 0.5");
		Assert.True(Game.Printed("scene Play2 has no builder here: empty scene"));
	}

	[Fact]
	public void LoadingCaseThreeShowsTheAdAndLeavesAtOnce () {
		Game.Start("wait 6");
		// Case 3 shows the ad and leaves for saved scene 7, Minigame, within the first 0.1
		// seconds.
		Game.Get<LoadRemotePolicy>("LoadAdsApp").caseToUse = 3;
		PlayerPrefs.SetInt("Scene", 7);
		Game.Do("load Loading", "wait 0.1");
		Assert.True(Game.Printed("ad: interstitial shown"));
		Assert.True(Game.Printed("scene Minigame has no builder here: empty scene"));
	}

	[Fact]
	public void AfterFourInterstitialsTheFifthLoadingScreenShowsNoneAndStillLoadsItsScene () {
		Game.Start("wait 6");
		PlayerPrefs.SetInt("Scene", 1);
		// Each of five rounds waits 3.5 seconds. The first four show the ad and reach Play1 in
		// time. The fifth shows no ad and reaches Play1 only in the extra second.
		for (int i = 0; i < 5; i++) Game.Do("load Loading", "wait 3.5");
		Assert.Equal(4, Game.Count("ad: interstitial shown"));
		Assert.Equal(4, Game.Count("scene Play1 loaded"));
		Game.Do("wait 1");
		Assert.Equal(5, Game.Count("scene Play1 loaded"));
		Assert.Equal(4, Game.Count("ad: interstitial shown"));
	}

	[Fact]
	public void PolicyComesFromTheServerFileOrStaysAtTheDefaults () {
		Game.Start("wait 6");
		LoadRemotePolicy policy = Game.Get<LoadRemotePolicy>("LoadAdsApp");
		// The server file gives loadTime 4, showTime 2 and caseToUse 2.
		Assert.Equal(new[] { 4, 2, 2 }, new[] { policy.loadTime, policy.showTime, policy.caseToUse });

		Game.Start();
		// With a link nothing answers, loadTime stays 5. The bar speeds 0.5 and 0.4 match 2
		// divided by loadTime 4 and 5.
		Game.Get<LoadRemotePolicy>("LoadAdsApp").LinkServer = "http://localhost:9/policy.xml";
		Game.Do("wait 6", "load Loading", "wait 0.1");
		policy = Game.Get<LoadRemotePolicy>("LoadAdsApp");
		Assert.Equal(new[] { 5, 2, 2 }, new[] { policy.loadTime, policy.showTime, policy.caseToUse });
		Assert.Equal(0.4f, Game.Get<Animator>("ImageLoad").speed);
	}

	[Fact]
	public void LoadingScreenHidesTheBannerShowsTheAdAndGoesToTheSavedBath () {
		// BtnOK leads to the loading screen, whose methods are then sent by hand. Here Next takes
		// saved scene 1 to Man1, not Play1.
		Game.Start("wait 6", "click BtnOK", "wait 0.1");
		Assert.Equal(2, Game.Count("ad: banner hidden"));
		Game.Do("send LoadingScreen ShowInterStitial");
		Assert.True(Game.Printed("ad: interstitial shown"));
		PlayerPrefs.SetInt("Scene", 1);
		Game.Do("send LoadingScreen Next");
		Assert.True(Game.Printed("scene Man1 loaded"));
	}

	[Fact]
	public void IntroPlaysItsClipsThenGoesThroughLoadingToPlay1 () {
		// The intro audio is not playing at 1 second but is at 1.6. After 10.5 more seconds
		// Loading has loaded with Scene saved as 1, and Play1 follows 3 seconds on.
		Game.Start("wait 6", "load Intro", "wait 1");
		Assert.True(Game.Printed("SeenIntro plays intro start"));
		Assert.False(Game.Get<AudioSource>("intro").isPlaying);
		Game.Do("wait 0.6");
		Assert.True(Game.Get<AudioSource>("intro").isPlaying);
		Game.Do("wait 10.5");
		Assert.True(Game.Printed("scene Loading loaded"));
		Assert.Equal(1, PlayerPrefs.GetInt("Scene"));
		Game.Do("wait 3");
		Assert.True(Game.Printed("scene Play1 loaded"));
	}
}
