// The scenes the host builds, in place of the engine's scene files: each holds just the objects
// that the scripts find by name or are wired to, with their inspector fields set. Art is blank
// sprites and sound is named silent clips.
using UnityEngine;

/// <summary>
/// Engine.Load runs a builder and only afterwards wakes the root objects that are active and not
/// yet awake, so a builder can add components and set their fields in any order.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Engine.Register overwrites an entry of the same name, and Engine.Reset leaves the builders
	/// in place, so Host.Start can call this again on every restart.
	/// </summary>
	public static void Register () {
		Engine.Register("Splash", Splash);
		Engine.Register("Home", Home);
		// HomeLoading needs only one object with LoadingScreen, so it is built inline.
		Engine.Register("HomeLoading", () => Obj("LoadingScreen").AddComponent<LoadingScreen>());
		Engine.Register("Loading", Loading);
		Engine.Register("Intro", Intro);
		Engine.Register("Play1", Play1);
		Engine.Register("Man1", Man1);
	}

	static void Splash () {
		// All of Splash's sources sit on BG. soundBG lists the home, bedtime and bath music in
		// that order, the same order as the music numbers 0, 1 and 2 that Home, Play1 and Man1
		// pass to Effects.
		GameObject bg = Obj("BG");
		Sound sound = bg.AddComponent<Sound>();
		sound.audioBG = Source(bg, "music");
		sound.audioBG.loop = true;
		sound.soundBG = new[] { Clip("music home"), Clip("music bedtime"), Clip("music bath") };
		sound.audioClick = Source(bg, "click");
		sound.audio_NPT = Source(bg, "intro voice");
		sound.audio_beatuful = Source(bg, "beautiful");
		sound.particlesTouch = Particles();

		// Each loader sends its request in Start on the first frame. On an error, LoadRemotePolicy
		// keeps its default times, LoadXmlImage keeps no sprites and TestConnect leaves Connected
		// false.
		GameObject ads = Obj("LoadAdsApp");
		ads.AddComponent<TestConnect>().LinkServer = Server.Url("connect.txt");
		ads.AddComponent<LoadXmlImage>().LinkServer = Server.Url("promo.xml");
		ads.AddComponent<LoadRemotePolicy>().LinkServer = Server.Url("policy.xml");
		ads.AddComponent<LoadAdsInApp>().LinkServer = Server.Url("zoneac.xml");
		ads.AddComponent<LoadAdsInApp_ZoneB>().LinkServer = Server.Url("zoneb.xml");
		Obj("AdsManager").AddComponent<MyAdsManager>();
		Camera(false);
	}

	static void Home () {
		// FullScreen.Update reads dialogQuit.activeSelf whenever the back key goes down, so the
		// dialog is given to FullScreen as soon as the camera exists.
		Camera(true).dialogQuit = Dialog();
		// Home's banner and promo sit at the bottom corners with isFirst true. Play1's end copies
		// pass false.
		AdsAC("AdsAC", -4, -3, true, null);
		Promo("XmlImage", 4, -3, true, null);
		Effects(Obj("BGScreen"), 0);
		// The terms popup starts active at the origin. Its three buttons are its children and send
		// their messages back to it.
		GameObject popup = Obj("TermOfUse");
		popup.AddComponent<TermOfUse>().npt = TermOfUse.NPT.VALLETO;
		Button("BtnPrivacy", -2, -1, popup, "OpenLinkHome");
		Button("BtnOK", 0, -1, popup, "PressOK");
		Button("BtnClose", 2, 1, popup, "ClosePopup");

		// The sound button's collider is on, so a click at (4, 3) lands on it.
		GameObject soundButton = Obj("SoundButton", 4, 3);
		SoundSetting setting = soundButton.AddComponent<SoundSetting>();
		setting.sprite_music = Art("music");
		setting.sprite_nomusic = Art("no music");
		soundButton.AddComponent<SpriteRenderer>();
		Box(soundButton, true);
	}

	static void Loading () {
		GameObject canvas = Obj("Canvas");
		// ImageLoad is a child of Canvas, so its position is Canvas's plus the offset; here both
		// are at the origin.
		Obj("ImageLoad", 0, 0, canvas).AddComponent<Animator>();
		Obj("Loading").AddComponent<Loading>();
	}

	static void Intro () {
		GameObject seen = Obj("SeenIntro");
		// SeenIntro's AudioSource gets no clip; its clip is held in audioStart instead. The intro
		// object's own source carries the "intro" clip.
		Source(seen, null);
		seen.AddComponent<SeenIntro>().audioStart = Clip("intro start");
		GameObject story = Obj("intro");
		Source(story, "intro");
		story.AddComponent<intro>();
	}

	/// <summary>The bedtime round: the baby's wishes, the items that meet them and the end button.</summary>
	static void Play1 () {
		Camera(true).dialogQuit = Dialog();
		Effects(Obj("BGScreen"), 1);
		GameObject mom = Mom();
		Animator momAnimator = mom.GetComponent<Animator>();
		// TayMe keeps its collider on. CheckOverlapWithMomWhenDrap gets it as TargetDrap.
		GameObject arms = Obj("TayMe", -0.7f, -0.4f);
		Box(arms, true);
		// One particles prefab is shared by every item script in this round.
		GameObject particles = Particles();

		// The baby's collider, its DrapItem and its CheckOverlapWithMomWhenDrap all start off.
		// DrapItem.OnMouseDown returns early while the drag is disabled, so the baby cannot be
		// dragged until a script enables it.
		GameObject baby = Obj("Baby", 1.4f, -0.9f);
		baby.AddComponent<SpriteRenderer>();
		Box(baby, false);
		GameObject mouth = Obj("Mieng", 0, 0.5f, baby);
		// The mouth box is shrunk from the 0.6 default to 0.3 by 0.3.
		Box(mouth, true).size = new Vector2(0.3f, 0.3f);
		GameObject body = Obj("NguoiBe", 0, -0.2f, baby);
		Box(body, true);
		// These children start hidden, and Wake passes over children that are not active.
		GameObject think = Hidden(Obj("Think", 0.8f, 1, baby));
		GameObject dressAo = Hidden(Obj("AoMac", 0, -0.2f, baby));
		GameObject dressKhan = Hidden(Obj("KhanMac", 0, 0.1f, baby));
		GameObject left = Obj("TayTrai", -0.3f, 0, baby), right = Obj("TayPhai", 0.3f, 0, baby);
		GameObject tiInMouth = Hidden(Obj("TiMieng", 0, 0.5f, baby));
		GameObject stain = Hidden(Obj("VetBan", 0, 0.5f, baby));
		GameObject helpBaby = Hidden(Obj("HelpBaby", 0, 0.6f, baby));

		// BabyState starts in SLEEP. Its three face Animators sit on their own children of the
		// baby.
		BabyState state = baby.AddComponent<BabyState>();
		state.state = BabyState.FaceState.SLEEP;
		state.animator_mieng = Obj("MiengBe", 0, 0.5f, baby).AddComponent<Animator>();
		state.animator_mat = Obj("MatBe", 0, 0.7f, baby).AddComponent<Animator>();
		state.animator_longmay = Obj("LongMayBe", 0, 0.8f, baby).AddComponent<Animator>();
		state.ThinkOJ = think;
		// One Think object is handed to BabyState, BabyThink and BabyMoveInGiuong. BabyThink draws
		// on Think's SpriteRenderer and holds nine sprites.
		BabyThink thinking = baby.AddComponent<BabyThink>();
		thinking.ThinkOJ = think;
		thinking.BabyThinkImg = think.AddComponent<SpriteRenderer>();
		thinking.thinkImgs = Arts("think ao", "think khan", "think sua1", "think nho", "think khangiay", "think sua2", "think trong", "think ti", "think chan");
		BabyDress dress = baby.AddComponent<BabyDress>();
		dress.ao = dressAo;
		dress.khan = dressKhan;
		dress.taytrai = left;
		dress.tayphai = right;
		BabyMoveInGiuong inBed = baby.AddComponent<BabyMoveInGiuong>();
		inBed.Ao = dressAo;
		inBed.Khan = dressKhan;
		inBed.hands = new[] { left, right };
		inBed.MomAnimator = momAnimator;
		inBed.ThinkOJ = think;
		inBed.Ti = tiInMouth;
		baby.AddComponent<TweenManager>();
		DrapItem babyDrap = baby.AddComponent<DrapItem>();
		babyDrap.Help = helpBaby;
		babyDrap.enabled = false;
		CheckOverlapWithMomWhenDrap toMom = baby.AddComponent<CheckOverlapWithMomWhenDrap>();
		toMom.TargetDrap = arms;
		toMom.HelpEnd = helpBaby;
		toMom.BabyStateCtr = state;
		toMom.Mom = mom;
		toMom.enabled = false;

		// The shirt and the scarf start hidden with a drag and a collider. KhanMove matches its
		// target by the body's name, while KhanquangcoMove is given the body object itself.
		GameObject shirt = Hidden(Item("Ao", -4, -2.5f, true, true));
		KhanMove shirtMove = shirt.AddComponent<KhanMove>();
		shirtMove.BabyDressCtr = dress;
		shirtMove.BabyThinkCtr = thinking;
		shirtMove.BabyStateCtr = state;
		shirtMove.nameTarget = body.name;
		shirtMove.particles = particles;
		thinking.AoOJ = shirt;

		GameObject scarf = Hidden(Item("KhanQuangCo", -3, -2.5f, true, true));
		KhanquangcoMove scarfMove = scarf.AddComponent<KhanquangcoMove>();
		scarfMove.BabyDressCtr = dress;
		scarfMove.BabyThinkCtr = thinking;
		scarfMove.BabyStateCtr = state;
		scarfMove.Target = body;
		scarfMove.particles = particles;
		thinking.KhanquangcoOJ = scarf;

		// The wish items stand in a row at y = 2.5 from x = -4, with their colliders off. Only the
		// blanket stands apart, at (4, -2.5).
		GameObject milk1 = Item("BinhSua1", -4, 2.5f, true, false);
		CheckOverlapMilk1 drink = milk1.AddComponent<CheckOverlapMilk1>();
		drink.AnimatorMom = momAnimator;
		drink.BabyStateCtrl = state;
		drink.BabyThinkCtrl = thinking;
		drink.Target = mouth;
		drink.particles = particles;

		// The plate has no drag and no collider on. The grapes, a hidden scene object at the same
		// point, are given to ItemNho as prefabNho, and they carry the drag and the mouth check.
		GameObject plate = Item("DiaNho", -3, 2.5f, false, false);
		GameObject grapes = Hidden(Item("ChumNho", -3, 2.5f, true, true));
		plate.AddComponent<ItemNho>().prefabNho = grapes;
		// The grapes, towel, drum and BTNext each get an Animator that starts disabled.
		grapes.AddComponent<Animator>().enabled = false;
		CheckOverlapNhoWithMouth eat = grapes.AddComponent<CheckOverlapNhoWithMouth>();
		eat.BabyStateCtrl = state;
		eat.BabyThinkCtrl = thinking;
		eat.Target = mouth;
		eat.VetbanMieng = stain;
		eat.particles = particles;

		GameObject towel = Item("KhanGiay", -2, 2.5f, true, false);
		towel.AddComponent<Animator>().enabled = false;
		ItemKhangiay wipe = towel.AddComponent<ItemKhangiay>();
		wipe.BabyStateCtrl = state;
		wipe.BabyThinkCtrl = thinking;
		wipe.Target = mouth;
		wipe.VetbanMieng = stain;
		wipe.particles = particles;

		// BinhSua2 has no drag. Its PressButtonInDialogQuit sends BeginDrimkMilk2 to its own
		// object, where ItemMilk2 sits.
		GameObject milk2 = Item("BinhSua2", -1, 2.5f, false, false);
		ItemMilk2 drink2 = milk2.AddComponent<ItemMilk2>();
		drink2.BabyStateCtrl = state;
		drink2.BabyThinkCtrl = thinking;
		drink2.particles = particles;
		PressButtonInDialogQuit press = milk2.AddComponent<PressButtonInDialogQuit>();
		press.mess = "BeginDrimkMilk2";
		press.OJReceive = milk2;

		GameObject drum = Item("Trong", 0, 2.5f, true, false);
		drum.AddComponent<Animator>().enabled = false;
		ItemTrong play = drum.AddComponent<ItemTrong>();
		play.AnimatorMom = momAnimator;
		play.BabyStateCtrl = state;
		play.BabyThinkCtrl = thinking;
		play.Target = body;
		play.particles = particles;

		GameObject ti = Item("Ti", 1, 2.5f, true, false);
		Itemti suck = ti.AddComponent<Itemti>();
		suck.BabyStateCtrl = state;
		suck.BabyThinkCtrl = thinking;
		suck.Target = mouth;
		suck.TiInMouth = tiInMouth;
		suck.particles = particles;

		GameObject blanket = Hidden(Item("Chan", 4, -2.5f, true, false));
		// ChanChi is placed at a fixed world point near the baby, not as the baby's child. Both
		// ChanChi and the blanket start hidden, and each gets an ItemManager with three sprites.
		// Only the blanket's ItemManager has OJChi, and it starts disabled.
		GameObject blanketPart = Hidden(Obj("ChanChi", 1.433f, -1.1f));
		blanketPart.AddComponent<SpriteRenderer>();
		ItemManager partLooks = blanketPart.AddComponent<ItemManager>();
		partLooks.imgs = Arts("chi 1", "chi 2", "chi 3");
		partLooks.particles = particles;
		ItemManager looks = blanket.AddComponent<ItemManager>();
		looks.imgs = Arts("chan 1", "chan 2", "chan 3");
		looks.OJChi = blanketPart;
		looks.particles = particles;
		looks.enabled = false;
		GameObject next = Obj("BTNext", 4.5f, -3.5f);
		next.AddComponent<Animator>().enabled = false;
		Box(next, true);
		// ButtonChangeItem holds the blanket's ItemManager and two hidden end menus. The
		// end-of-round banner and promo are built inside those menus just below.
		ButtonChangeItem change = next.AddComponent<ButtonChangeItem>();
		change.Item = looks;
		change.menu1 = Hidden(Obj("Menu1", -2, 0));
		change.menu2 = Hidden(Obj("Menu2", 2, 0));
		// Offsets are relative to the menus, so the end banner and its frame land at (-2, 0) and
		// the end promo at (2, 0).
		AdsAC("AdsACEnd", 0, 0, false, change.menu1);
		Promo("XmlImageEnd", 0, 0, false, change.menu2);
		change.isEnd = true;
		Chan cover = blanket.AddComponent<Chan>();
		cover.BabyStateCtrl = state;
		cover.BabyThinkCtrl = thinking;
		cover.Target = body;
		cover.particles = particles;
		cover.BTNext = next;
		// These Animators go onto the same hand objects that BabyDress and BabyMoveInGiuong hold.
		cover.handAnimator = new[] { left.AddComponent<Animator>(), right.AddComponent<Animator>() };

		GameObject lamp = Item("Den", 3.5f, 2.5f, false, false);
		Den light = lamp.AddComponent<Den>();
		// BongToi is a visible top-level object at the origin. The lamp's light starts hidden at
		// (3.5, 1.5).
		light.bongtoi = Obj("BongToi");
		light.anhsangden = Hidden(Obj("AnhSangDen", 3.5f, 1.5f));
		light.nextCtrl = state;

		// Items and HelpItems are parallel arrays: HelpItems[i] is a hidden child named "Help"
		// plus the item's name, 0.6 above Items[i]. The loop runs once all eight items exist. It
		// also hands each help to the item's DrapItem where there is one, which covers milk1, the
		// towel, the drum, ti and the blanket.
		thinking.Items = new[] { milk1, plate, towel, milk2, drum, ti, blanket, lamp };
		thinking.HelpItems = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			GameObject item = thinking.Items[i];
			thinking.HelpItems[i] = Hidden(Obj("Help" + item.name, 0, 0.6f, item));
			if (item.GetComponent<DrapItem>() != null) item.GetComponent<DrapItem>().Help = thinking.HelpItems[i];
		}
		// The plate and the lamp have no DrapItem. The plate's help, index 1, goes to the grapes
		// that stand in for it, and the lamp's help, index 7, goes to Den.
		grapes.GetComponent<DrapItem>().Help = thinking.HelpItems[1];
		light.Help = thinking.HelpItems[7];
	}

	/// <summary>The bath round: shampoo, body wash and foaming oil, each rubbed to foam by the sponge and rinsed by the tap.</summary>
	static void Man1 () {
		// Man1 builds no FullScreen and no quit dialog.
		Camera(false);
		Effects(Obj("BGScreen"), 2);
		GameObject mom = Mom();
		// The same MomState is given to the oil and to the tap. ControlState gets the mom's
		// Animator as MomAni.
		MomState clap = mom.AddComponent<MomState>();
		Animator hand = Obj("TayMe", -1.2f, -0.5f).AddComponent<Animator>();
		GameObject particles = Particles();
		GameObject next = Obj("BTNext", 4.5f, -3.5f);
		next.AddComponent<Animator>().enabled = false;

		// The baby sits at the origin, so its spot groups are placed by y alone: BotDau at 1.5,
		// BotTam at -0.5 and BotTaoBot at 0.
		GameObject baby = Obj("Baby");
		Source(baby, null);
		SoundEffect babyVoice = baby.AddComponent<SoundEffect>();
		babyVoice.audio_BabySmile = Clip("baby smile");
		babyVoice.indexSoundBG = 2;
		ControlState face = baby.AddComponent<ControlState>();
		face.animator_mieng = Obj("MiengBe", 0, 1.2f, baby).AddComponent<Animator>();
		face.animator_mat = Obj("MatBe", 0, 1.5f, baby).AddComponent<Animator>();
		face.animator_longmay = Obj("LongMayBe", 0, 1.6f, baby).AddComponent<Animator>();
		face.MomAni = mom.GetComponent<Animator>();
		Obj("Dau", 0, 1.5f, baby);
		Obj("Nguoi", 0, -0.5f, baby);
		GameObject shampooSpots = Spots("BotDau", 1.5f, baby);
		GameObject washSpots = Spots("BotTam", -0.5f, baby);
		GameObject oilFoam = Spots("BotTaoBot", 0, baby);

		// The sponge is built before the three bottles because each bottle takes it as
		// NextControl. Its collider starts off and Bongtam starts disabled. ActiveToPlay.Active
		// turns the collider and the drag on. TargetName "Bot" is the tag that Spots gives each
		// spot.
		GameObject sponge = Item("BongTam", -3, 1.5f, true, false);
		sponge.AddComponent<Animator>();
		sponge.AddComponent<ActiveToPlay>();
		Bongtam rub = sponge.AddComponent<Bongtam>();
		rub.TargetName = "Bot";
		rub.enabled = false;
		// The foam is a prefab outside the scene, tagged Boteff and with its own collider on.
		GameObject foam = Engine.Prefab("Boteff");
		foam.tag = "Boteff";
		foam.AddComponent<ParticleSystem>();
		foam.AddComponent<SoapDestroy>();
		Box(foam, true);
		rub.Boteff = foam;

		// The shampoo is the only Man1 bottle whose collider starts on and that has no
		// ActiveToPlay. Its DrapItem sets Animator state 1 on a press, and that call needs the
		// Animator added on the next line.
		GameObject shampoo = Item("DauGoi", -4, 3, true, true);
		shampoo.GetComponent<DrapItem>().stateActionToPlayAnimation = 1;
		shampoo.AddComponent<Animator>();
		shampoo.AddComponent<Daugoi>().NextControl = sponge;
		shampoo.AddComponent<VisibleOJ>().OJView = shampooSpots;

		GameObject wash = Item("DauTam", -4, 0, true, false);
		wash.AddComponent<ActiveToPlay>();
		wash.AddComponent<dautam>().NextControl = sponge;
		wash.AddComponent<VisibleOJ>().OJView = washSpots;

		GameObject oil = Item("DauTaoBot", -4, -2, true, false);
		oil.AddComponent<ActiveToPlay>();
		// The oil is given the foam group BotTaoBot directly as effBot, plus the hand Animator and
		// the mom's clap.
		Dautaobot foaming = oil.AddComponent<Dautaobot>();
		foaming.effBot = oilFoam;
		foaming.particles = particles;
		foaming.NextControl = sponge;
		foaming.HandAni = hand;
		foaming.MomAni = clap;

		GameObject tap = Item("VoiNuoc", 4, 2, true, false);
		// The tap's box is widened to 2.4 by 0.8, four times the default width.
		tap.GetComponent<BoxCollider2D>().size = new Vector2(2.4f, 0.8f);
		tap.AddComponent<ActiveToPlay>();
		tap.AddComponent<TweenManager>();
		Voinuoc water = tap.AddComponent<Voinuoc>();
		water.particles = particles;
		water.effwater = Hidden(Obj("NuocChay", 0, -0.5f, tap));
		water.NextControl_1 = wash;
		water.NextControl_2 = oil;
		water.BTNext = next;
		water.HandAni = hand;
		// Help1 starts active as a child of the tap. Help2 and Help3 are hidden top-level objects.
		water.Help1 = Obj("HelpVoiNuoc1", 0, 0.6f, tap);
		water.Help2 = Hidden(Obj("HelpVoiNuoc2", -2, 0));
		water.Help3 = Hidden(Obj("HelpVoiNuoc3", -2, -1));
		water.Mom = clap;
		water.enabled = false;
		// This is set last because the tap is built after the sponge. The tap itself needs the
		// body wash and the oil to exist before it.
		rub.NextControl = tap;
	}

	/// <summary>Three spots in a row, hidden until shown, tagged for the sponge.</summary>
	static GameObject Spots (string name, float y, GameObject baby) {
		// The group is hidden, and each spot gets its collider on. 0.8 * (i - 1) gives x = -0.8, 0
		// and 0.8; for BotDau the spots are named BotDau1, BotDau2 and BotDau3.
		GameObject group = Hidden(Obj(name, 0, y, baby));
		for (int i = 0; i < 3; i++) {
			GameObject spot = Obj(name + (i + 1), 0.8f * (i - 1), 0, group);
			spot.tag = "Bot";
			Box(spot, true);
		}
		return group;
	}

	/// <summary>
	/// x and y are offsets from the parent's position at the time of the call, so a parent must be
	/// placed first. For example, Mieng at (0, 0.5) under the baby at (1.4, -0.9) lands at (1.4,
	/// -0.4). With no parent they are world coordinates.
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = (parent == null ? new Vector3() : parent.transform.position) + new Vector3(x, y, 0);
		return g;
	}

	static GameObject Hidden (GameObject g) {
		// Load's Wake wakes only active roots and active children, so an object hidden here stays
		// unwoken.
		g.SetActive(false);
		return g;
	}

	/// <summary>A scene item with a sprite and a collider, and a drag if it is dragged.</summary>
	static GameObject Item (string name, float x, float y, bool drag, bool colliderOn) {
		GameObject g = Obj(name, x, y);
		// The item's name doubles as its sprite's name.
		g.AddComponent<SpriteRenderer>().sprite = Art(name);
		Box(g, colliderOn);
		if (drag) g.AddComponent<DrapItem>();
		return g;
	}

	static BoxCollider2D Box (GameObject g, bool on) {
		// Every box starts at 0.6 by 0.6, and callers resize the few that differ. A box made with
		// on false takes no part in Engine.Triggers, which reads only enabled colliders.
		BoxCollider2D box = g.AddComponent<BoxCollider2D>();
		box.size = new Vector2(0.6f, 0.6f);
		box.enabled = on;
		return box;
	}

	/// <summary>
	/// Every clip reports a length of 2 seconds.
	/// </summary>
	static AudioClip Clip (string name) { return new AudioClip { name = name, length = 2 }; }

	static Sprite Art (string name) { return new Sprite { name = name }; }

	static Sprite[] Arts (params string[] names) {
		return System.Array.ConvertAll(names, Art);
	}

	static AudioSource Source (GameObject g, string clip) {
		AudioSource source = g.AddComponent<AudioSource>();
		// A null name leaves the source with no clip.
		if (clip != null) source.clip = Clip(clip);
		return source;
	}

	static FullScreen Camera (bool fullScreen) {
		// The camera is tagged MainCamera, the tag Camera.main looks for; DrapItem uses
		// Camera.main to turn the pointer into a world point. A camera without FullScreen returns
		// null, which Splash and Man1 ignore.
		GameObject g = Obj("Main Camera");
		g.tag = "MainCamera";
		g.AddComponent<Camera>();
		return fullScreen ? g.AddComponent<FullScreen>() : null;
	}

	/// <summary>The quit dialog, closed: both layouts' backgrounds and buttons, and the two zone B banners.</summary>
	static GameObject Dialog () {
		// Only the root is hidden. Its children stay active, so one SetActive(true) on the root,
		// as FullScreen does, is enough to show them.
		GameObject g = Hidden(Obj("DialogQuit"));
		DialogQuit dialog = g.AddComponent<DialogQuit>();
		dialog.bg1 = Obj("bg1", 0, 0, g);
		dialog.bg2 = Obj("bg2", 0, 0, g);
		dialog.frames = Obj("frames", 0, 1, g);
		dialog.img1 = Banner("img1", -1.5f, 1, g);
		dialog.img1.AddComponent<AppInAppAdsZoneB>();
		dialog.img2 = Banner("img2", 1.5f, 1, g);
		dialog.img2.AddComponent<AppInAppAdsZoneB>();
		dialog.rateButt = Button("rateButt", 0, -0.6f, g, "MoreGame");
		// Both layouts' no and yes buttons share the same two points, (-1.5, -1.8) and (1.5, -1.8)
		// from the dialog.
		dialog.no1 = Button("no1", -1.5f, -1.8f, g, "ContinueGame");
		dialog.yes1 = Button("yes1", 1.5f, -1.8f, g, "QuitGame");
		dialog.no2 = Button("no2", -1.5f, -1.8f, g, "ContinueGame");
		dialog.yes2 = Button("yes2", 1.5f, -1.8f, g, "QuitGame");
		// otherGame is not stored on DialogQuit; it only sends OtherGame to the dialog.
		Button("otherGame", 0, -2.8f, g, "OtherGame");
		return g;
	}

	/// <summary>A promotion banner: a sprite and a collider that its script turns on once it has an entry.</summary>
	static GameObject Banner (string name, float x, float y, GameObject parent) {
		GameObject g = Obj(name, x, y, parent);
		g.AddComponent<SpriteRenderer>();
		// The banner's collider starts off.
		Box(g, false);
		return g;
	}

	/// <summary>Zone AC's banner cycling its sheet, over a frame that it shows with it.</summary>
	static void AdsAC (string name, float x, float y, bool first, GameObject parent) {
		// With a null parent, as in Home, x and y are world coordinates. The frame shares the
		// banner's point, and its renderer starts off.
		GameObject frame = Obj(name + "BG", x, y, parent);
		AppInAppAds ads = Banner(name, x, y, parent).AddComponent<AppInAppAds>();
		ads.renderBG = frame.AddComponent<SpriteRenderer>();
		ads.renderBG.enabled = false;
		ads.isFirst = first;
	}

	/// <summary>The promo image, with its button sending gotoLink.</summary>
	static void Promo (string name, float x, float y, bool first, GameObject parent) {
		GameObject g = Obj(name, x, y, parent);
		XmlImage image = g.AddComponent<XmlImage>();
		// The button is placed at the image's own point with the default box.
		image.myXmlImage = g.AddComponent<SpriteRenderer>();
		image.isFirst = first;
		Button("Btn" + name, 0, 0, g, "gotoLink");
	}

	/// <summary>A button as the game's own: a collider and a PressButtonInDialogQuit sending mess to OJReceive.</summary>
	static GameObject Button (string name, float x, float y, GameObject receiver, string mess) {
		// The button is a child of its receiver, so x and y are offsets from the receiver, and the
		// receiver also gets its message.
		GameObject g = Obj(name, x, y, receiver);
		Box(g, true);
		PressButtonInDialogQuit press = g.AddComponent<PressButtonInDialogQuit>();
		press.mess = mess;
		press.OJReceive = receiver;
		return g;
	}

	/// <summary>The scene's sound effects, all on one AudioSource, and the music it picks on BG.</summary>
	static SoundEffect Effects (GameObject g, int music) {
		// The object's one AudioSource gets no clip. Home passes music 0, Play1 passes 1 and Man1
		// passes 2, the same order as Splash's soundBG.
		Source(g, null);
		SoundEffect effects = g.AddComponent<SoundEffect>();
		effects.audio_start = Clip("start");
		effects.audio_Finish = Clip("finish");
		effects.audio_BabyCry = Clip("cry");
		effects.audio_BabySmile = Clip("smile");
		effects.audio_BabySleep = Clip("sleep");
		effects.audio_BabyMilk = Clip("milk");
		effects.audio_BabyDrink = Clip("drink");
		effects.audio_BabyEat = Clip("eat");
		effects.audio_drum = Clip("drum");
		effects.audio_star = Clip("star");
		effects.audio_beatyful = Clip("beautiful");
		effects.audio_xanuoc = Clip("water");
		effects.audio_laumui = Clip("wipe");
		effects.indexSoundBG = music;
		return effects;
	}

	static GameObject Mom () {
		// Play1 and Man1 both put the mom at (-1.2, 0).
		GameObject mom = Obj("Mom", -1.2f, 0);
		mom.AddComponent<Animator>();
		Source(mom, null);
		SoundNPC voice = mom.AddComponent<SoundNPC>();
		voice.chobean = Clip("mom feeds");
		voice.rubengu = Clip("mom lullaby");
		voice.audio_DoneAction = new[] { Clip("mom good"), Clip("mom well done"), Clip("mom clever") };
		return mom;
	}

	/// <summary>Particles that sort themselves on top and go after a second.</summary>
	static GameObject Particles () {
		// As a prefab, the particles object stays out of the scene's list and is never woken.
		GameObject p = Engine.Prefab("particles");
		p.AddComponent<SpriteRenderer>();
		SortingLayer sorting = p.AddComponent<SortingLayer>();
		sorting.IsSortLayer = true;
		sorting.layer = 10;
		sorting.IsDestroy = true;
		sorting.timeLife = 1;
		return p;
	}
}
