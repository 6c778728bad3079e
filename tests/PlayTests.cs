/*
 * These tests drive the Play1 scene through Game's scripted commands (wait, click, drag, load) and
 * check animator states, active objects, positions, sprite names and printed log lines. The long
 * test walks one bedtime round in order, and each step waits before the next input. The other
 * tests check that a drop on the wrong target, or a drag made too early, changes nothing. The last
 * one checks that the end button opens its menu only once.
 */
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// Waiting 6 seconds lets the splash finish before Play1 loads, so the given commands run in
	/// Play1.
	/// </summary>
	static void ToPlay1 (params string[] commands) {
		Game.Start("wait 6", "load Play1");
		Game.Do(commands);
	}

	/// <summary>
	/// Reads the integer "state" parameter of the named object's Animator, which is how each face
	/// part's expression is checked.
	/// </summary>
	static int Face (string part) { return Game.Get<Animator>(part).GetInteger("state"); }

	[Fact]
	public void TheWholeBedtimeRoundPlaysToSleepAndTheEndButton () {
		ToPlay1("wait 3");
		// Before any input, all three face parts are in state 1.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Face("MiengBe"), Face("MatBe"), Face("LongMayBe") });
		Assert.True(Game.Printed("BGScreen plays cry"));
		Game.Do("click Den");
		Assert.True(Game.Get("AnhSangDen").activeSelf);
		Assert.Equal(2, Face("MiengBe"));
		Game.Do("wait 5", "drag Ao NguoiBe");
		Assert.True(Game.Get("AoMac").activeSelf);
		Assert.False(Game.Get("TayTrai").activeSelf);
		Game.Do("wait 6", "drag Baby TayMe");
		Assert.Equal(1, Game.Get<Animator>("Mom").GetInteger("state"));
		// Compares the float exactly, while the later position check allows 3 decimal places.
		Assert.Equal(-0.733f, Game.Get("Baby").transform.position.x);
		Game.Do("wait 6", "drag KhanQuangCo NguoiBe");
		Assert.True(Game.Get("KhanMac").activeSelf);
		Game.Do("wait 6", "drag BinhSua1 Mieng");
		Assert.Equal(4, Face("MiengBe"));
		Game.Do("wait 4");
		// Four seconds after the drop, Get returns null because the bottle object is gone.
		Assert.Null(Game.Get("BinhSua1"));
		// The first click hides ChumNho, and the second click brings it back so it can be dragged
		// to Mieng.
		Game.Do("click DiaNho");
		Assert.False(Game.Get("ChumNho").activeSelf);
		Game.Do("wait 6", "click DiaNho", "drag ChumNho Mieng", "wait 4");
		Assert.True(Game.Get("VetBan").activeSelf);
		Game.Do("wait 6", "drag KhanGiay Mieng", "wait 3.5");
		Assert.Null(Game.Get("VetBan"));
		Game.Do("wait 6", "click BinhSua2");
		Assert.True(Game.Printed("BGScreen plays milk"));
		Game.Do("wait 10", "drag Trong NguoiBe");
		Assert.True(Game.Printed("BGScreen plays drum"));
		Game.Do("wait 10", "drag Ti Mieng", "wait 1.2");
		Assert.Equal(1.4f, Game.Get("Baby").transform.position.x, 3);
		Assert.True(Game.Get("TayTrai").activeSelf);
		Game.Do("wait 3");
		Assert.True(Game.Printed("Mom plays mom lullaby"));
		Game.Do("wait 2", "drag Chan NguoiBe", "wait 1.2");
		Assert.Equal(new[] { 0, 2, 0 }, new[] { Face("MiengBe"), Face("MatBe"), Face("LongMayBe") });
		Assert.True(Game.Printed("BGScreen plays sleep"));
		Assert.True(Game.Get<Animator>("BTNext").enabled);
		Game.Do("click BTNext");
		Assert.Equal("chan 1", Game.Get<SpriteRenderer>("Chan").sprite.name);
		Assert.Equal("chi 1", Game.Get<SpriteRenderer>("ChanChi").sprite.name);
		Assert.True(Game.Get("Menu1").activeSelf);
	}

	[Fact]
	public void ADropOnTheWrongTargetDoesNothing () {
		// Ao is dropped on TayMe instead of NguoiBe, so Ao stays visible and is not put on.
		ToPlay1("wait 3", "click Den", "wait 5", "drag Ao TayMe");
		Assert.True(Game.Get("Ao").activeSelf);
		Assert.False(Game.Get("AoMac").activeSelf);
	}

	[Fact]
	public void TheBabyCannotBeDraggedBeforeItsCryEnablesIt () {
		// The Baby drag comes right after Ao, without the 6-second wait the full round has, so
		// Baby stays at 1.4 and Mom stays in state 0.
		ToPlay1("wait 3", "click Den", "wait 5", "drag Ao NguoiBe", "drag Baby TayMe");
		Assert.Equal(1.4f, Game.Get("Baby").transform.position.x);
		Assert.Equal(0, Game.Get<Animator>("Mom").GetInteger("state"));
		// Turning the collider on by hand is still not enough to allow the drag.
		Game.Get<Collider2D>("Baby").enabled = true;
		Game.Do("drag Baby TayMe");
		Assert.Equal(1.4f, Game.Get("Baby").transform.position.x);
	}

	[Fact]
	public void TheEndButtonOpensItsMenusOnceAndTheBlanketWrapsAfterItsLastLook () {
		ToPlay1("wait 1", "click BTNext", "click BTNext", "click BTNext");
		// Three clicks produce only one "Menu1 shown" line.
		Assert.Equal(1, Game.Count("Menu1 shown"));
		Assert.False(Game.Get<FullScreen>("Main Camera").EnableBanner);
		Assert.Equal("chan 3", Game.Get<SpriteRenderer>("Chan").sprite.name);
		// After Menu1 is hidden by hand, a fourth click does not show it again, and the blanket
		// sprite is back to "chan 1".
		Game.Get("Menu1").SetActive(false);
		Game.Do("click BTNext");
		Assert.False(Game.Get("Menu1").activeSelf);
		Assert.Equal("chan 1", Game.Get<SpriteRenderer>("Chan").sprite.name);
		// Thirty rounds of a 2.1-second wait and a click repeat the blanket looks until the BG
		// clip has played more than once.
		for (int i = 0; i < 30; i++) Game.Do("wait 2.1", "click BTNext");
		Assert.True(Game.Count("BG plays beautiful") > 1);
	}
}
