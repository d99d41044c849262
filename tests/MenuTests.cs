/*
 * Tests open the end menu with Die, then click at world points, most of them on the button row at
 * y -1.5, and check which scene loads, the PlayerPrefs counters and the lines printed for open,
 * share and ads. Die loads Man2, moves an enemy onto the player and waits until MainNut shows, so
 * each check starts from a fresh menu. PlayerPrefs survive those reloads inside one test, which is
 * why some loops set them again on each pass.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The end menu (MainNut): its buttons, the ad and the end scores.
public class MenuTests : GameTest {
	[Fact]
	public void HelpButtonCyclesTheTutorialCountersAndOpensHelp() {
		// Each tuple is SoLanHuongDan before the click, SoLanHuongDan after it, and the
		// DaClickHuongDan value expected: 0 becomes -1 with no flag, -1 becomes 0 and sets the
		// flag to 1, and 1 becomes 0 with no flag.
		foreach (var (before, after, skipped) in new[] { (0, -1, 0), (-1, 0, 1), (1, 0, 0) }) {
			// The flag is reset on every pass because the previous pass may have set it.
			PlayerPrefs.SetInt("DaClickHuongDan", 0);
			PlayerPrefs.SetInt("SoLanHuongDan", before);
			Die();
			Do("click 0 -1.5", "wait 0.1");
			Assert.Equal("help", Engine.sceneName);
			Assert.Equal(after, PlayerPrefs.GetInt("SoLanHuongDan"));
			Assert.Equal(skipped, PlayerPrefs.GetInt("DaClickHuongDan"));
		}
	}

	[Fact]
	public void HomeOpensMan1AndReplayOpensMan2() {
		// Die is called again after Home because it loads Man2 itself.
		Die();
		Do("click -3 -1.5");
		Assert.Equal("Man1", Engine.sceneName);
		Die();
		Do("click -1.5 -1.5");
		Assert.Equal("Man2", Engine.sceneName);
		Assert.Null(Find("MainNut"));
		Assert.NotNull(Find("Play"));
	}

	[Fact]
	public void ButtonsIgnoreClicksOutsideTheirBoxAndWhileHelpExists() {
		Die();
		// These points lie just off the buttons, so none of them may act.
		Do("click -3 -0.85", "click 0.8 -3", "click 3 -0.85", "wait 0.2");
		Assert.NotNull(Find("MainNut"));
		// Any object tagged Help blocks every button, including the share row at y -3.
		new GameObject("HelpPanel") { tag = "Help" };
		foreach (string button in new[] { "-3 -1.5", "-1.5 -1.5", "0 -1.5", "1.5 -1.5", "3 -1.5", "4.5 -1.5", "0 -3" }) {
			Do("click " + button, "wait 0.2");
		}
		Assert.NotNull(Find("MainNut"));
		// No sound count, open line or share line may appear.
		Assert.Equal(0, PlayerPrefs.GetInt("AmThanh"));
		Assert.Equal(0, Printed("open: ") + Printed("share: "));
	}

	[Fact]
	public void SoundButtonCountsClicksAndShowsMutedOnOddCounts() {
		Die();
		// A drag that does not move is a tap of two frames: the second comes within 0.1 s.
		Do("drag 1.5 -1.5 1.5 -1.5", "drag 1.5 -1.5 1.5 -1.5");
		// The two tap-drags together raise AmThanh to 1, and the odd count shows TatAm.
		Assert.Equal(1, PlayerPrefs.GetInt("AmThanh"));
		Assert.NotNull(Find("TatAm"));
		// The count survives the reload, so the new menu shows TatAm; one more click makes it 2,
		// and the next menu has none.
		Die();
		Assert.NotNull(Find("TatAm"));
		Do("click 1.5 -1.5");
		Assert.Equal(2, PlayerPrefs.GetInt("AmThanh"));
		Die();
		Assert.Null(Find("TatAm"));
	}

	[Fact]
	public void RateButtonsOpenTheStoreAddresses() {
		Die();
		Do("click 3 -1.5");
		// Each rate button prints one open line, and each line has its own address prefix.
		Assert.Equal(1, Printed("open: market://search?q="));
		Do("click 4.5 -1.5");
		Assert.Equal(1, Printed("open: market://details?id="));
	}

	[Fact]
	public void ShareCapturesTheScreenAfterTheFrameAndHandsItOn() {
		Die();
		Do("click 0.7 -3");
		// The share line has an empty caption and an empty message, and ChupAnh and AmChupAnh stay
		// in the scene afterwards.
		Assert.Equal(1, Printed("share: caption \"\", message \"\", picture 800x480"));
		Assert.NotNull(Find("ChupAnh"));
		Assert.NotNull(Find("AmChupAnh"));
	}

	[Fact]
	public void AdServiceStartsOnOneLoadInFiveAndShowsOneInterstitialAtTheEndMenu() {
		// Loads Man2 once with each seed from 0 to 99 and keeps the seeds whose load printed the
		// service line; 10 to 30 of the 100 fits a rate of one in five.
		int[] seeds = Enumerable.Range(0, 100).Where(seed => {
			int before = Printed("ads: service started");
			UnityEngine.Random.InitState(seed);
			Load("Man2");
			return Printed("ads: service started") > before;
		}).ToArray();
		Assert.InRange(seeds.Length, 10, 30);
		// A seed that starts no service gives a round with no interstitial.
		UnityEngine.Random.InitState(Enumerable.Range(0, 100).First(seed => !seeds.Contains(seed)));
		Die();
		Assert.Equal(0, Printed("ads: interstitial shown"));
		UnityEngine.Random.InitState(seeds[0]);
		Die();
		Engine.Run(1f);
		// The count covers all output, and the earlier round printed none, so this round showed
		// exactly one.
		Assert.Equal(1, Printed("ads: interstitial shown"));
	}

	[Fact]
	public void EndScoreShowsRedDigitsAndBestScoreIsKeptWhenBeaten() {
		// A best of 5 is beaten by 12 and replaced; a best of 50 is kept.
		foreach (var (best, kept) in new[] { (5, 12), (50, 50) }) {
			PlayerPrefs.SetInt("MaxDiem", best);
			HienThiDiem.score = 12;
			Die();
			Engine.Frame();
			Assert.Equal(kept, PlayerPrefs.GetInt("MaxDiem"));
			Assert.Equal(0, HienThiDiem.score);
			var red = Engine.sceneObjects.Where(go => go.name.EndsWith("do")).Select(go => (go.name, go.transform.position.x, go.transform.position.y));
			// The y 1.5 row always shows the score 12 as Diem1do and Diem2do at x -0.2 and 0.2;
			// the y 0.5 row shows the kept best, so 50 gives Diem5do then Diem0do.
			Assert.Equal(new[] { ("Diem1do", -0.2f, 1.5f), ("Diem2do", 0.2f, 1.5f), ("Diem" + kept / 10 + "do", -0.2f, 0.5f), ("Diem" + kept % 10 + "do", 0.2f, 0.5f) }, red);
		}
	}
}
