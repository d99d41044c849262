/*
 * Tests the scene flow from the DrabeVia logo to help or to Man1, steered by the PlayerPrefs
 * tutorial counters, and checks timed removal of short-lived objects and of the XuatHien intro.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The logo, help and intro scenes.
public class StartTests : GameTest {
	[Fact]
	public void LogoOpensHelpUntilTheTutorialIsSeenOrSkippedThenTheGame() {
		Load("DrabeVia");
		// The logo changes scene between 1.9 and 2.1 s.
		Engine.Run(1.9f);
		Assert.Equal("DrabeVia", Engine.sceneName);
		Engine.Run(0.2f);
		Assert.Equal("help", Engine.sceneName);
		// With the skip flag set, the logo opens Man1, clears the flag and sets SoLanHuongDan to
		// 2, so a third load also opens Man1.
		PlayerPrefs.SetInt("DaClickHuongDan", 1);
		Load("DrabeVia");
		Engine.Run(2.1f);
		Assert.Equal("Man1", Engine.sceneName);
		Assert.Equal(0, PlayerPrefs.GetInt("DaClickHuongDan"));
		Assert.Equal(2, PlayerPrefs.GetInt("SoLanHuongDan"));
		Load("DrabeVia");
		Engine.Run(2.1f);
		Assert.Equal("Man1", Engine.sceneName);
	}

	[Fact]
	public void HelpReturnsToTheGameAndShortLivedObjectsGoAfterTheirTime() {
		Load("help");
		// Help switches to Man1 between 2.9 and 3.1 s.
		Engine.Run(2.9f);
		Assert.Equal("help", Engine.sceneName);
		Engine.Run(0.2f);
		Assert.Equal("Man1", Engine.sceneName);
		Do("click 2 2");
		GameObject sound = Engine.sceneObjects.First(go => go.name.StartsWith("AmThanh"));
		// A click's AmThanh sound lasts between 0.4 and 0.6 s.
		Engine.Run(0.4f);
		Assert.True(sound);
		Engine.Run(0.2f);
		Assert.False(sound);
	}

	[Fact]
	public void IntroRemovesItselfWhenItsAnimationCallsStartChien() {
		Load("Man1");
		// XuatHien goes between 1.4 and 1.6 s after Man1 loads, and Man2 does not have it.
		Engine.Run(1.4f);
		Assert.NotNull(Find("XuatHien"));
		Engine.Run(0.2f);
		Assert.Null(Find("XuatHien"));
		Load("Man2");
		Assert.Null(Find("XuatHien"));
	}
}
