/*
 * These tests check the promo objects once the splash is done: the two zone B banners in the quit
 * dialog, the AC banner that cycles every second, the end sheet in Play1, and the image promo.
 * They also check the layouts used when the lists are missing or there is no connection. Each
 * banner shows one quarter of a sprite sheet. Quadrant maps that quarter to an index into the
 * matching id array, which ties the picture to its link.
 */
using UnityEngine;
using Xunit;

public class PromoTests
{
	/// <summary>
	/// Each array is ordered by quarter (top-left, top-right, bottom-left, bottom-right), so
	/// Quadrant's result indexes it directly.
	/// </summary>
	static readonly string[] ZoneB = { "com.example.zoneb.one", "com.example.zoneb.two", "com.example.zoneb.three", "com.example.zoneb.four" };
	static readonly string[] ZoneAC = { "com.example.ac.one", "com.example.ac.two", "com.example.ac.three", "com.example.ac.four" };
	static readonly string[] ZoneACEnd = { "com.example.acend.one", "com.example.acend.two", "com.example.acend.three", "com.example.acend.four" };

	/// <summary>Which quarter of its sheet a sprite is, in the order of the ids: top-left, top-right, bottom-left, bottom-right.</summary>
	static int Quadrant (Sprite s) { return (s.rect.y == 0 ? 2 : 0) + (s.rect.x == 0 ? 0 : 1); }

	[Fact]
	public void TheQuitDialogsZoneBBannersShowAQuarterOfTheSheetWithItsIdAndOpenIt () {
		// The back key opens the quit dialog that holds img1 and img2.
		Game.Start("wait 6", "key back");
		foreach (string name in new[] { "img1", "img2" }) {
			Sprite shown = Game.Get<SpriteRenderer>(name).sprite;
			Assert.Equal(128, shown.rect.width);
			// For example, a quarter with rect.x nonzero and rect.y 0 gives 2 + 1 = 3, so its link
			// must be the fourth ZoneB id.
			Assert.Equal(ZoneB[Quadrant(shown)], Game.Get<AppInAppAdsZoneB>(name).linkConnect);
		}
		Game.Do("click img2");
		Assert.True(Game.Printed("opens URL market://details?id=" + Game.Get<AppInAppAdsZoneB>("img2").linkConnect));
	}

	[Fact]
	public void TheTwoZoneBBannersNeverShowTheSameEntry () {
		Game.Start("wait 6");
		// Opening the dialog with back and closing it with no1 thirty times gives the two banners
		// many fresh draws.
		for (int i = 0; i < 30; i++) {
			Game.Do("key back");
			Assert.NotEqual(Game.Get<AppInAppAdsZoneB>("img1").linkConnect, Game.Get<AppInAppAdsZoneB>("img2").linkConnect);
			Game.Do("click no1");
		}
	}

	[Fact]
	public void ZoneACShowsTheNextQuarterEachSecondWithItsIdAndTheEndMenuTheEndSheet () {
		Game.Start("wait 6");
		AppInAppAds ads = Game.Get<AppInAppAds>("AdsAC");
		// The banner starts on the bottom-left quarter and moves one quarter per second in the
		// order 2, 3, 0, 1, then wraps back to 2.
		foreach (int quadrant in new[] { 2, 3, 0, 1, 2 }) {
			Sprite shown = Game.Get<SpriteRenderer>("AdsAC").sprite;
			Assert.Equal(256, shown.rect.width);
			Assert.Equal(quadrant, Quadrant(shown));
			Assert.Equal(ZoneAC[quadrant], ads.linkConnect);
			Game.Do("wait 1");
		}
		// The link is saved before the click so the URL check uses the banner that was actually
		// clicked.
		string link = ads.linkConnect;
		Game.Do("click AdsAC");
		Assert.True(Game.Printed("opens URL market://details?id=" + link));

		// In Play1, the end button after one second shows the end sheet, whose quarters are 192
		// wide.
		Game.Do("load Play1", "wait 1", "click BTNext", "wait 0.1");
		Sprite end = Game.Get<SpriteRenderer>("AdsACEnd").sprite;
		Assert.Equal(192, end.rect.width);
		Assert.Equal(ZoneACEnd[Quadrant(end)], Game.Get<AppInAppAds>("AdsACEnd").linkConnect);
	}

	[Fact]
	public void ThePromoShowsItsImageAndItsButtonOpensItsPageAndRemovesIt () {
		Game.Start("wait 6");
		Assert.Equal("sprite 300x150 at 0,0", Game.Get<SpriteRenderer>("XmlImage").sprite.name);
		Game.Do("click XmlImage");
		Assert.True(Game.Printed("opens URL market://details?id=com.example.promo"));
		// Clicking the promo opens its page and then destroys its object.
		Assert.Null(Game.Get("XmlImage"));
	}

	[Fact]
	public void OnlineWithoutTheirListsThePromoHidesAndTheDialogTakesItsOfflineLayout () {
		Game.Start();
		// Both loaders are pointed at a missing list before the wait, so the connection succeeds
		// but there are no entries to show.
		Game.Get<LoadXmlImage>("LoadAdsApp").LinkServer = Server.Url("none.xml");
		Game.Get<LoadAdsInApp_ZoneB>("LoadAdsApp").LinkServer = Server.Url("none.xml");
		Game.Do("wait 6", "key back");
		Assert.True(Game.Get<TestConnect>("LoadAdsApp").Connected);
		Assert.False(Game.Get("XmlImage").activeSelf);
		Assert.True(Game.Get("no2").activeSelf);
		Assert.False(Game.Get("no1").activeSelf);
		Assert.False(Game.Get("rateButt").activeSelf);
	}

	[Fact]
	public void OfflineThePromosStayHiddenTheDialogIsOfflineAndTheEndButtonOpensNoMenus () {
		Game.Offline("wait 7");
		Assert.False(Game.Get<TestConnect>("LoadAdsApp").Connected);
		Assert.False(Game.Get("XmlImage").activeSelf);
		// With no connection, the AC banner is never given a sprite.
		Assert.Null(Game.Get<SpriteRenderer>("AdsAC").sprite);
		Game.Do("load Play1", "wait 1", "key back");
		Assert.True(Game.Get("no2").activeSelf);
		Assert.False(Game.Get("img1").activeSelf);
		Assert.False(Game.Get("rateButt").activeSelf);
		Game.Do("click no2", "click BTNext");
		// Offline, the end button opens no menu and the banner stays enabled, unlike the online
		// case where EnableBanner is false.
		Assert.False(Game.Get("Menu1").activeSelf);
		Assert.True(Game.Get<FullScreen>("Main Camera").EnableBanner);
	}
}
