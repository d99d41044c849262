// The start's scenes. No Unity scene files are written: each scene that the code loads is built
// here in code, under the name the code loads. Art and sounds are blank placeholders (named
// GameObjects); speeds, sizes and times are written down in README.
using UnityEngine;

/// <summary>
/// Layer numbers. A mask sets bit 1 &lt;&lt; layer, so the jump's ground mask is 512 and the enemy
/// mask is 256. Physics2D.OverlapCircle skips any box whose layer bit is not in the mask.
/// </summary>
public static class Scenes {
	public const int EnemyLayer = 8;
	public const int GroundLayer = 9;

	/// <summary>
	/// LoadScene looks scenes up by these exact names. Man1 and Man2 build the same game; only Man1
	/// adds the XuatHien object with its StartChien event.
	/// </summary>
	public static void Register() {
		Engine.AddScene("DrabeVia", Logo);
		Engine.AddScene("help", Help);
		Engine.AddScene("Man1", () => Game(true));
		Engine.AddScene("Man2", () => Game(false));
	}

	/// <summary>
	/// The parent is set before the position, so x and y are world units and the stored local
	/// offset is their difference. vtChan at -4.14 under Play at -3.8 keeps -0.34 and follows Play.
	/// </summary>
	static GameObject Place(string name, float x, float y, string tag = "Untagged", GameObject parent = null) {
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent ? parent.transform : null;
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}
	// A prefab, or a part of one at its place inside it.
	static GameObject Prefab(string name, string tag = "Untagged", GameObject parent = null, float x = 0f, float y = 0f) {
		GameObject go = Engine.Prefab(name);
		go.tag = tag;
		go.transform.parent = parent ? parent.transform : null;
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}
	// A sound or effect that TimeDead loai 0 removes after its time.
	static GameObject ShortLived(string name, float seconds, string tag = "Untagged") {
		GameObject go = Prefab(name, tag);
		go.AddComponent<TimeDead>().timeDead = seconds;
		return go;
	}
	// Fills the digit prefab fields Diem0 to Diem9, or Diem0do to Diem9do.
	static void Digits(string suffix, string tag, params HienThiDiem[] displays) {
		for (int i = 0; i < 10; i++) {
			GameObject digit = Prefab("Diem" + i + suffix, tag);
			if (suffix == "") { digit.AddComponent<DiemSo>(); }
			foreach (HienThiDiem display in displays) { typeof(HienThiDiem).GetField("Diem" + i + suffix).SetValue(display, digit); }
		}
	}

	/// <summary>
	/// The Animator starts timing on its first frame, so chonMan is sent about 100 frames of 0.02 s
	/// later.
	/// </summary>
	static void Logo() {
		GameObject logo = Place("Logo", 0f, 0f);
		logo.AddComponent<ManStart_DrabeVia>();
		logo.AddComponent<Animator>().AddEvent(2f, "chonMan");
	}

	static void Help() {
		TimeDead back = Place("Help", 0f, 0f, "Help").AddComponent<TimeDead>();
		back.loai = 1;
		back.timeDead = 3f;
	}

	static void Game(bool intro) {
		const int soCot = 10;
		// Tiles sit at x = -9, -7 and so on up to 9. At 2.09 wide, each overlaps its neighbour by
		// 0.09. Their solid boxes have no Rigidbody2D, so they are the ground that the engine's
		// gravity stops Play on.
		for (int i = 0; i < soCot; i++) {
			GameObject tile = Place("DuongChay", -9f + 2f * i, -4.45f);
			tile.layer = GroundLayer;
			tile.AddComponent<BoxCollider2D>().size = new Vector2(2.09f, 0.5f);
			DuongChay road = tile.AddComponent<DuongChay>();
			road.speed = 1.5f;
			road.soCot = soCot;
		}
		BoxCollider2D marker = Place("bbb", -11f, -4.45f, "bbb").AddComponent<BoxCollider2D>();
		marker.size = new Vector2(0.2f, 0.5f);
		marker.isTrigger = true;

		Player();

		GoiDich spawner = Place("GoiDich", 0f, 0f).AddComponent<GoiDich>();
		// The five ordinary enemies share one explosion pair, while d6 gets the KillAll effect for
		// both.
		GameObject no = Explosion("No");
		GameObject no1 = Explosion("No1");
		spawner.d1 = Enemy("d1", no, no1);
		spawner.d2 = Enemy("d2", no, no1);
		spawner.d3 = Enemy("d3", no, no1);
		spawner.d4 = Enemy("d4", no, no1);
		spawner.d5 = Enemy("d5", no, no1);
		GameObject killAll = ShortLived("NoKillAll", 0.3f, "KillAll");
		killAll.AddComponent<VunoTronkiall_destroyDiem>();
		spawner.d6 = Enemy("d6", killAll, killAll);

		HienThiDiem score = Place("HienThiDiem", 0f, 4.3f).AddComponent<HienThiDiem>();
		score.vtDiem = new Vector3(0f, 4.3f, 0f);
		score.nenDiem = Prefab("NenDiem");
		Digits("", "SoDiemChay", score);

		Place("GoiAmchimhot", 0f, 0f).AddComponent<GoiAmchimhot>().amChimHot = ShortLived("AmChimHot", 3f, "AmChimHot");
		Place("QuangCao", 0f, 0f).AddComponent<QuangCao>();
		if (intro) {
			GameObject show = Place("XuatHien", 0f, 0f);
			show.AddComponent<Animator>().AddEvent(1.5f, "StartChien");
			show.AddComponent<XuatHien1>();
		}
	}

	static void Player() {
		// Play's box bottom and the tiles' top both sit at -4.2, and the overlap test is strict.
		// The first gravity step of about 0.004 units makes them overlap, which zeroes the
		// velocity and leaves Play at -3.8.
		GameObject play = Place("Play", 0f, -3.8f, "Play");
		play.AddComponent<Animator>();
		play.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.8f);
		play.AddComponent<Rigidbody2D>();
		play.AddComponent<MoveTheoNgonTay>();
		Sung_Ban gun = play.AddComponent<Sung_Ban>();
		gun.loai = 1;
		gun.thuClick = Prefab("ThuClick", "ViTriClickBan");
		gun.Dan = Bullet();
		play.AddComponent<swipe>().demo = ShortLived("AmNhay", 0.5f);
		Nhay jump = play.AddComponent<Nhay>();
		jump.loai = 1;
		jump.vtChan = Place("vtChan", 0f, -4.14f, parent: play).transform;
		jump.dat = 1 << GroundLayer;
		VaChamPlayer reach = play.AddComponent<VaChamPlayer>();
		reach.vt1 = Place("vt1", 0f, -3.6f, parent: play).transform;
		reach.dich = 1 << EnemyLayer;
		reach.playDead = Death();

		// Tay moves with Play as its child. Tay2 is not parented, but its vtMat point is.
		Place("Tay", 0.2f, -3.7f, parent: play).AddComponent<Sung_Ban>();
		GameObject arm = Place("Tay2", -0.2f, -3.7f);
		Sung_Ban aim = arm.AddComponent<Sung_Ban>();
		aim.loai = 2;
		aim.vtMat = Place("vtMat", -0.2f, -3.7f, parent: play).transform;
		arm.AddComponent<Playdie_Destroy>().loai = 1;
	}

	static GameObject Bullet() {
		GameObject bullet = Prefab("Dan", "Dan");
		Dan dan = bullet.AddComponent<Dan>();
		dan.speed = 5f;
		dan.amThanh1 = ShortLived("AmThanh1", 0.5f);
		dan.amThanh2 = ShortLived("AmThanh2", 0.5f);
		dan.amThanh3 = ShortLived("AmThanh3", 0.5f);
		BoxCollider2D box = bullet.AddComponent<BoxCollider2D>();
		box.size = new Vector2(0.2f, 0.2f);
		box.isTrigger = true;
		bullet.AddComponent<TimeDead>().timeDead = 3f;
		return bullet;
	}

	static GameObject Explosion(string name) {
		GameObject effect = ShortLived(name, 0.6f);
		effect.AddComponent<ParticleSystem>();
		effect.AddComponent<Renderer>();
		LayerPaticle layer = effect.AddComponent<LayerPaticle>();
		layer.layerName = "HieuUng";
		layer._layerIndex = 5;
		return effect;
	}

	static GameObject Enemy(string name, GameObject no, GameObject no1) {
		// The enemy box is a trigger, so the engine's gravity never stops it on the ground.
		// gravityScale 0.05 adds -9.81 × 0.05 × 0.02 ≈ -0.0098 to its speed each frame.
		GameObject enemy = ShortLived(name, 10f);
		enemy.layer = EnemyLayer;
		BoxCollider2D box = enemy.AddComponent<BoxCollider2D>();
		box.size = new Vector2(0.5f, 0.5f);
		box.isTrigger = true;
		enemy.AddComponent<Rigidbody2D>().gravityScale = 0.05f;
		VaCham_Dan hit = enemy.AddComponent<VaCham_Dan>();
		hit.HieuUngNo = no;
		hit.HieuUngNo1 = no1;
		enemy.AddComponent<Playdie_Destroy>();
		return enemy;
	}

	static GameObject Death() {
		GameObject dead = Prefab("PlayDead");
		Animator animator = dead.AddComponent<Animator>();
		animator.AddEvent(1f, "die");
		PlayDead die = dead.AddComponent<PlayDead>();
		die.loai = 1;
		// In a copy, Copy points die.animator at the copy's own Animator. MainNut is a prefab
		// outside this one, so it stays the menu prefab.
		die.animator = animator;
		die.MainNut = Menu();
		return dead;
	}

	// The end menu: the red end score, the best score, then the buttons, each at its own place.
	static GameObject Menu() {
		// The digit prefabs are not children of the menu, so every copy of the menu points at the
		// same digit prefabs.
		GameObject menu = Prefab("MainNut", "MainNut");
		HienThiDiem end = Prefab("DiemDo", parent: menu, y: 1.5f).AddComponent<HienThiDiem>();
		end.loai = 1;
		end.vtDiem = new Vector3(0f, 1.5f, 0f);
		HienThiDiem best = Prefab("MaxDiem", parent: menu, y: 0.5f).AddComponent<HienThiDiem>();
		best.loai = 2;
		best.vtDiem = new Vector3(0f, 0.5f, 0f);
		Digits("do", "Untagged", end, best);

		Prefab("NutHom", parent: menu, x: -3f, y: -1.5f).AddComponent<NutHom>();
		Prefab("NutChoiLai", parent: menu, x: -1.5f, y: -1.5f).AddComponent<NutChoiLai>();
		Prefab("NutHelp", parent: menu, y: -1.5f).AddComponent<NutHelp>();
		NutAmThanh sound = Prefab("NutAmThanh", parent: menu, x: 1.5f, y: -1.5f).AddComponent<NutAmThanh>();
		sound.chinhClick = 0.6f;
		sound.TatAm = Prefab("TatAm");
		Prefab("Rate", parent: menu, x: 3f, y: -1.5f).AddComponent<rate>();
		Prefab("Rate1", parent: menu, x: 4.5f, y: -1.5f).AddComponent<rate>().loai = 1;
		Share share = Prefab("Share", parent: menu, y: -3f).AddComponent<Share>();
		share.ChupAnh = ShortLived("ChupAnh", 0.3f);
		share.AmchupAnh = ShortLived("AmChupAnh", 0.5f);
		// In a copy, vtShare points at the copy's own transform, since Copy maps every transform
		// it clones.
		share.vtShare = share.transform;
		share.khoangClick = 0.5f;
		return menu;
	}
}
