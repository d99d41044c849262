/*
 * Tests load Man2, or Man1 for bird song, drive input through Do or frame by frame through Engine,
 * then find scene objects by name, layer or tag. Play is the launcher, Dan the bullets, Tay and
 * Tay2 the arms, and DuongChay a ground tile. Several tests move an enemy onto the bullet or onto
 * the vt1 marker by hand, which forces a hit or a death at once. The fixed random seed set by
 * GameTest keeps spawn counts and timing repeatable.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The round: the launcher, enemies, hits, score, death, ground, jump and bird song.
public class PlayTests : GameTest {
	/// <summary>
	/// Returns the first Dan in the scene, or null when there is none.
	/// </summary>
	static GameObject Bullet() {
		return Find("Dan");
	}
	/// <summary>
	/// Distance in the plane; z is ignored.
	/// </summary>
	static float Distance(GameObject go, float x, float y) {
		Vector3 p = go.transform.position;
		return System.MathF.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y));
	}

	[Fact]
	public void DragInTheBottomStripMovesTheLauncherInsideItsRange() {
		Load("Man2");
		// A drag along the bottom strip at y -4.5 moves the launcher by the drag's length.
		Do("drag 0 -4.5 2 -4.5");
		Near(2f, Find("Play").transform.position.x);
		// At y -3 the drag is outside the strip and nothing moves.
		Do("drag 2 -3 4 -3");
		Near(2f, Find("Play").transform.position.x);
		Do("drag 2 -4.5 9 -4.5");
		Assert.InRange(Find("Play").transform.position.x, 3.75f, 3.85f);
		// After the clamp near 3.8, a drag of one unit left gives 2.8, so movement follows the
		// drag's change and not the pointer's position.
		Do("drag 9 -4.5 8 -4.5");
		Assert.InRange(Find("Play").transform.position.x, 2.75f, 2.85f);
		// The same test on the left side shows the limit near -3.8.
		Do("drag 8 -4.5 -9 -4.5", "drag -9 -4.5 -8 -4.5");
		Assert.InRange(Find("Play").transform.position.x, -2.85f, -2.75f);
	}

	[Fact]
	public void ClickAimsTheArmsAndFiresOneBulletAtTheMarkerPerCooldown() {
		Load("Man2");
		// The second click comes within the cooldown, so it fires no bullet, and ThuClick is gone.
		Do("drag 0 -4.5 1 -4.5", "click 2 2", "click -2 2");
		Assert.Single(Engine.sceneObjects, go => go.name == "Dan");
		Assert.Null(Find("ThuClick"));
		Assert.True(Find("Play").GetComponent<Animator>().GetBool("sungban"));
		Assert.NotNull(Engine.sceneObjects.FirstOrDefault(go => go.name.StartsWith("AmThanh")));
		// Tay still aims at the later click (-2, 2), measured from (1.2, -3.7): atan2(5.7, -3.2)
		// is about 119.3 degrees, plus 140 gives about 259.3.
		Near(Mathf.Atan2(2f + 3.7f, -2f - 1.2f) * Mathf.Rad2Deg + 140f, Find("Tay").transform.eulerAngles.z);
		Assert.NotEqual(0f, Find("Tay2").transform.eulerAngles.z);
		float start = Distance(Bullet(), 2f, 2f);
		Engine.Run(0.5f);
		// In 0.5 s the bullet must close more than one unit on the marker at (2, 2).
		Assert.True(Distance(Bullet(), 2f, 2f) < start - 1f);
		Engine.Run(0.5f);
		// A second after firing, Tay2 is back at angle 0 and x 0.8, and a new click fires again.
		Assert.Equal(0f, Find("Tay2").transform.eulerAngles.z);
		Near(0.8f, Find("Tay2").transform.position.x);
		Do("click -2 2");
		Assert.Equal(2, Engine.sceneObjects.Count(go => go.name == "Dan"));
	}

	[Fact]
	public void BulletThatLandsNearTheLauncherClimbsStraightBackUp() {
		Load("Man2");
		// A click low and near the launcher; after landing, the bullet keeps its x and rises more
		// than one unit in 0.2 s.
		Do("click -3 -3.3", "wait 0.2");
		Vector3 landed = Bullet().transform.position;
		Engine.Run(0.2f);
		Assert.Equal(landed.x, Bullet().transform.position.x);
		Assert.True(Bullet().transform.position.y > landed.y + 1f);
	}

	[Fact]
	public void EnemiesFallFromAboveEveryFifthOfASecondWhileThePlayerExists() {
		Load("Man2");
		Engine.Run(1f);
		GameObject[] enemies = Enemies();
		// One second at one enemy every fifth of a second gives about five.
		Assert.InRange(enemies.Length, 4, 6);
		Assert.All(enemies, e => Assert.InRange(e.transform.position.x, -3.6f, 9.74f));
		float y = enemies[0].transform.position.y;
		Engine.Run(0.5f);
		Assert.True(enemies[0].transform.position.y < y);
		Object.Destroy(Find("Play"));
		// The 0.3 s wait clears the enemies already falling; the next 50 frames check that no new
		// ones come.
		Engine.Run(0.3f);
		for (int frame = 0; frame < 50; frame++) {
			Engine.Frame();
			Assert.Empty(Enemies());
		}
	}

	[Fact]
	public void SpecialEnemyIsHeldBackTwoSecondsAfterEachOne() {
		Load("Man2");
		var seen = new HashSet<GameObject>();
		var times = new List<float>();
		for (int frame = 0; frame < 1000; frame++) {
			Engine.Frame();
			foreach (GameObject enemy in Enemies()) {
				if (seen.Add(enemy) && enemy.name == "d6") { times.Add(Time.time); }
				// Enemies are removed below y 0, before they get down to the player and end the
				// round.
				if (enemy.transform.position.y < 0f) { Object.Destroy(enemy); }
			}
		}
		Assert.True(times.Count > 3);
		// The time between each d6 and the next must be at least 2 s.
		Assert.All(times.Zip(times.Skip(1), (a, b) => b - a), gap => Assert.True(gap >= 2f));
	}

	[Fact]
	public void BulletHitsScoreAndKillAllBlastExplodesEveryEnemyInBounds() {
		Load("Man2");
		Engine.Run(1f);
		Do("click 0 3", "wait 0.1");
		GameObject enemy = Enemies()[0];
		Vector3 at = Bullet().transform.position;
		enemy.transform.position = at;
		Engine.Frame();
		// Two frames let the hit register and the destroyed objects leave the scene.
		Engine.Frame();
		Assert.Equal(1, HienThiDiem.score);
		Assert.False(enemy);
		Assert.Null(Bullet());
		GameObject effect = Engine.sceneObjects.First(go => go.name == "No" || go.name == "No1");
		Assert.InRange(Distance(effect, at.x, at.y), 0f, 0.3f);
		Assert.Equal("HieuUng", effect.GetComponent<Renderer>().sortingLayerName);

		GameObject outside = Enemies()[0];
		// At x 6 the enemy lies outside the box the count below uses (x < 5.08, y < 7.78).
		outside.transform.position = new Vector3(6f, 0f, 0f);
		int inBounds = Enemies().Count(e => e.transform.position.x < 5.08f && e.transform.position.y < 7.78f);
		GameObject blast = Find("GoiDich").GetComponent<GoiDich>().d6.GetComponent<VaCham_Dan>().HieuUngNo;
		// Spawns the blast prefab taken from d6's VaCham_Dan at the origin.
		Object.Instantiate(blast, new Vector3(0f, 0f, 0f), Quaternion.identity);
		Engine.Frame();
		// The score rises by one for each enemy in the box, and the enemy outside it survives.
		Assert.Equal(1 + inBounds, HienThiDiem.score);
		Assert.True(outside);
	}

	[Fact]
	public void LiveScoreRedrawsOneToFourDigitsCentredOnItsPlace() {
		Load("Man2");
		Assert.NotNull(Find("NenDiem"));
		HienThiDiem.score = 1;
		Engine.Run(0.1f);
		Assert.Equal(new[] { ("Diem1", 0f) }, Digits());
		HienThiDiem.score = 1234;
		Engine.Run(0.1f);
		// Four digits are spaced 0.32 apart and centred on 0: -0.48, -0.16, 0.16, 0.48.
		Assert.Equal(new[] { ("Diem2", -0.16f), ("Diem3", 0.16f), ("Diem4", 0.48f), ("Diem1", -0.48f) }, Digits());
		HienThiDiem.score = 1235;
		Engine.Frame();
		Engine.Frame();
		// After 1235, only the last object changes, from Diem4 to Diem5; order and positions stay
		// the same.
		Assert.Equal(new[] { ("Diem2", -0.16f), ("Diem3", 0.16f), ("Diem5", 0.48f), ("Diem1", -0.48f) }, Digits());
	}
	static (string, float)[] Digits() {
		// The digit objects carry the tag SoDiemChay and are listed in scene order.
		return Engine.sceneObjects.Where(go => go.tag == "SoDiemChay").Select(go => (go.name, go.transform.position.x)).ToArray();
	}

	[Fact]
	public void EnemyReachingThePlayerEndsTheRoundWithTheEndMenu() {
		Load("Man2");
		Engine.Run(1f);
		Enemies()[0].transform.position = Find("vt1").transform.position;
		Engine.Frame();
		Assert.Null(Find("Play"));
		// A frame after the hit, PlayDead replaces Play at y -3.375, which is -3.8 + 0.425.
		Near(-3.8f + 0.425f, Find("PlayDead").transform.position.y);
		Engine.Run(0.3f);
		Assert.Empty(Enemies());
		Assert.Null(Find("Tay"));
		Assert.Null(Find("Tay2"));
		// The tile's x is taken here and must not change once the menu shows, so the ground has
		// stopped.
		float tile = Find("DuongChay").transform.position.x;
		Engine.Run(0.6f);
		// The menu appears between 0.9 and 1.1 s after the death.
		Assert.Null(Find("MainNut"));
		Engine.Run(0.2f);
		Assert.NotNull(Find("MainNut"));
		Assert.True(Find("PlayDead").GetComponent<Animator>().GetBool("Exit"));
		Assert.Equal(tile, Find("DuongChay").transform.position.x);
		Assert.Empty(Enemies());
	}

	[Fact]
	public void GroundScrollsLeftAndJumpsForwardAtTheMarker() {
		Load("Man2");
		GameObject tile = Find("DuongChay");
		float x = tile.transform.position.x;
		Engine.Run(0.5f);
		// 0.75 units in 0.5 s is a speed of 1.5 units per second.
		Near(x - 0.75f, tile.transform.position.x);
		Engine.Run(0.2f);
		// Past the marker the tile jumps 20 forward; at full speed it would be at x - 1.05.
		Assert.InRange(tile.transform.position.x, x - 1.05f + 20f, x - 0.9f + 20f);
	}

	[Fact]
	public void UpwardSwipeJumpsOncePerCooldownAndPlaysTheJumpAnimation() {
		Load("Man2");
		GameObject play = Find("Play");
		float y = play.transform.position.y;
		Do("swipe 0 -4.5 0 -3.6", "wait 0.1");
		Assert.True(play.transform.position.y > y + 0.1f);
		Assert.True(play.GetComponent<Animator>().GetBool("Jump"));
		Assert.NotNull(Find("AmNhay"));
		// A second swipe 0.6 s after the first is within the cooldown: the old AmNhay is gone and
		// no new one is made.
		Do("wait 0.5", "swipe 0 -4.5 0 -3.6");
		Assert.Null(Find("AmNhay"));
		// About 2 s after the jump, the Jump flag is clear and the player is back at its start
		// height.
		Do("wait 1.4");
		Assert.False(play.GetComponent<Animator>().GetBool("Jump"));
		Near(y, play.transform.position.y);
		Do("swipe 0 -4.5 0 -3.6");
		Assert.NotNull(Find("AmNhay"));
	}

	[Fact]
	public void BirdSongComesOneAtATimeOneToTenSecondsApart() {
		Load("Man1");
		float loaded = Time.time;
		var starts = new List<float>();
		for (int frame = 0; frame < 3000; frame++) {
			bool before = Find("AmChimHot");
			Engine.Frame();
			// Find looks by name, but this count is by tag; neither may see two songs at once.
			Assert.True(Engine.sceneObjects.Count(go => go.tag == "AmChimHot") <= 1);
			if (!before && Find("AmChimHot")) { starts.Add(Time.time); }
		}
		// The first song starts 1 to 10.05 s after the load, and at least two songs come in the
		// 3000 frames.
		Assert.InRange(starts[0] - loaded, 1f, 10.05f);
		Assert.True(starts.Count >= 2);
	}
}
