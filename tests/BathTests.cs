/*
 * Plays the bath scene Man1 through host commands: each round drags a bottle onto a body part,
 * wipes its three foam spots with the sponge BongTam and rinses with the tap VoiNuoc. Checks go by
 * animator states, collider switches, object activity and the sound lines the game printed.
 */
using UnityEngine;
using Xunit;

public class BathTests
{
	/// <summary>
	/// Waits six seconds, loads Man1 and lets 0.1 seconds pass before the given commands run.
	/// </summary>
	static void ToMan1 (params string[] commands) {
		Game.Start("wait 6", "load Man1", "wait 0.1");
		Game.Do(commands);
	}

	/// <summary>
	/// Three drags clear the spots, the first of them already gone, while a Boteff-tagged effect
	/// remains. Rinsing removes that effect within 1.1 seconds and sets Mom's state to 3. After 1.5
	/// more seconds the tap is back at x 4.
	/// </summary>
	static void RubAndRinse (string spots, string rinseOnto) {
		Game.Do("drag BongTam " + spots + "1", "drag BongTam " + spots + "2", "drag BongTam " + spots + "3");
		Assert.Null(GameObject.Find(spots + "1"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Boteff"));
		Game.Do("send BongTam ActiveNext", "drag VoiNuoc " + rinseOnto, "wait 1.1");
		Assert.Null(GameObject.FindGameObjectWithTag("Boteff"));
		Assert.Equal(3, Game.Get<Animator>("Mom").GetInteger("state"));
		Game.Do("wait 1.5");
		Assert.Equal(4f, Game.Get("VoiNuoc").transform.position.x);
	}

	[Fact]
	public void TheWholeBathRoundEndsWithTheEndButton () {
		ToMan1();
		Assert.Equal(2, Game.Get<Animator>("Mom").GetInteger("state"));
		Assert.True(Game.Printed("BGScreen plays sleep"));
		Game.Do("drag DauGoi Dau", "send DauGoi Visible", "send DauGoi ActiveNext");
		Assert.Equal(1, Game.Get<Animator>("DauGoi").GetInteger("state"));
		Assert.True(Game.Get("BotDau").activeSelf);
		Assert.True(Game.Get<Bongtam>("BongTam").enabled);
		Game.Do("drag BongTam BotDau1");
		Assert.Equal(1, Game.Get<Animator>("BongTam").GetInteger("state"));
		RubAndRinse("BotDau", "Dau");
		Assert.True(Game.Printed("BGScreen plays water"));
		Assert.Equal(1, Game.Get<Animator>("TayMe").GetInteger("state"));
		Assert.True(Game.Get<Collider2D>("DauTam").enabled);
		Assert.False(Game.Get<Collider2D>("DauTaoBot").enabled);

		Game.Do("drag DauTam Nguoi", "send DauTam Visible", "send DauTam ActiveNext", "drag BongTam BotTam1");
		Assert.Equal(2, Game.Get<Animator>("BongTam").GetInteger("state"));
		RubAndRinse("BotTam", "Nguoi");
		Assert.True(Game.Get<Collider2D>("DauTaoBot").enabled);
		// BTNext's animator stays disabled through the second round and is enabled only after the
		// third rinse.
		Assert.False(Game.Get<Animator>("BTNext").enabled);

		Game.Do("drag DauTaoBot Baby", "send DauTaoBot ActiveBot", "send DauTaoBot ActiveNext");
		Assert.True(Game.Get("BotTaoBot").activeSelf);
		Assert.True(Game.Printed("Baby plays baby smile"));
		RubAndRinse("BotTaoBot", "Baby");
		Assert.True(Game.Get<Animator>("BTNext").enabled);
	}

	[Fact]
	public void TheTapDoesNothingBeforeItsTurnOrWhilePaused () {
		// A click on the tap before its turn starts no running water.
		ToMan1("click VoiNuoc");
		Assert.False(Game.Get("NuocChay").activeSelf);
		Game.Do("drag DauGoi Dau", "send DauGoi Visible", "send DauGoi ActiveNext", "drag BongTam BotDau1", "send BongTam ActiveNext");
		// With time stopped, the drag onto the head plays no water sound, leaves the tap at x 4
		// and keeps the foam effect.
		Time.timeScale = 0;
		Game.Do("drag VoiNuoc Dau");
		Assert.False(Game.Printed("BGScreen plays water"));
		Assert.Equal(4f, Game.Get("VoiNuoc").transform.position.x);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Boteff"));
	}
}
