/*
 * Pins the rules that saving, ads and help depend on. Progress is saved only when the scene played
 * is the latest one reached, finishing the third level advances the saved scene, fail banners ask
 * for ads by a per-scene rule, and pril1 keeps help hidden. It also fixes each game's own
 * mechanics, from pill boxes and the memory sequence to rocket speed, the bar's sweep, dove
 * feeding, and rounds that are lost before time runs out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : Play {
	[Fact]
	public void ProgressIsNotSavedWhileAnEarlierSceneIsPlayed () {
		Start ("0", "scene=9 level=1");
		// With scene 9 reached, winning game 8 raises Load.level to 2 but leaves the file at
		// level=1 scene=9.
		Do ("click \"Level 8\"", "wait 0.02", "wait 11.5");
		Assert.True (Active ("SuccessBanner"));
		Assert.Equal (2, Load.level);
		Assert.Equal ("level=1 scene=9", Saved);
	}

	[Fact]
	public void AfterTheThirdLevelTheNextSceneIsSavedAndTheMenuOpensOnTheLevels () {
		FromMenu (8, 3);
		// Winning level 3 of scene 8 writes scene 9 at level 1, and Next returns to the menu's
		// level camera with game 9 playable.
		Do ("wait 11.5");
		Assert.Equal ("level=1 scene=9", Saved);
		Do ("click Next", "wait 0.3");
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		Assert.True (Get<Camera> ("Level Camera").enabled);
		Assert.True (Active ("LastLevel 8") && !Active ("Play 8"));
		Assert.True (Active ("Play 9"));
	}

	/// <summary>
	/// Provokes each scene's loss: waiting out the timer in scenes 1 and 2, or hitting the loaf
	/// with ketchup in scene 3.
	/// </summary>
	void Fail (int scene) {
		if (scene == 1)
			Do ("wait 11.5");
		if (scene == 2)
			Do ("wait 17.5");
		if (scene == 3)
			Do ("wait 1.1", "enter Loaf Ketchup", "wait 0.4");
	}

	[Theory]
	[InlineData (2, 2, 2)]
	[InlineData (3, 3, 1)]
	[InlineData (1, 2, 1)]
	public void FailBannerAsksForAnAdByTheSceneRule (int scene, int fails, int ads) {
		FromMenu (scene, 1);
		Fail (scene);
		for (int i = 1; i < fails; i++) {
			Do ("click Retry", "wait 0.3");
			Fail (scene);
		}
		Assert.Equal (fails, Load.failCount);
		Assert.Equal (ads, Count ("ad asked for"));
	}

	[Fact]
	public void HelpButtonNeverShowsWithPril1 () {
		FromMenu (8, 1);
		// The flag is set after the scene loads, so all six fails and retries run with pril1 on.
		Load.pril1 = true;
		for (int i = 0; i < 6; i++)
			Do ("wait 1.1", "exit Bar1 Bar2", "wait 0.4", "click Retry", "wait 0.3");
		Assert.Equal (6, Load.failCount);
		Assert.False (Get ("Button Help").activeSelf);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	public void EachBoxNeedsTheLevelsPillsAndDropsWhenOneLeaves (int level) {
		FromMenu (2, level);
		// Each row lists one box's pills in level order, and level L needs the first L + 1 of
		// them; for example, level 2 gives box1 pill1, pill2 and pill7.
		string[][] pills = { new[] { "pill1", "pill2", "pill7", "pill10" }, new[] { "pill3", "pill4", "pill8", "pill11" }, new[] { "pill5", "pill6", "pill9", "pill12" } };
		System.Func<bool>[] full = {
			() => Get<BoxTrigger> ("box1").DrugsCheker1,
			() => Get<BoxTrigger2> ("box2").DrugsCheker2,
			() => Get<BoxTrigger3> ("box3").DrugsCheker3
		};
		for (int box = 0; box < 3; box++) {
			string name = "box" + (box + 1);
			string[] needed = pills[box].Take (level + 1).ToArray ();
			// All but the first pill go in first, so the box is not yet full. Adding the first
			// pill fills it, removing the last needed pill clears the flag, and putting that pill
			// back restores the box before the next one.
			foreach (string pill in needed.Skip (1))
				Do ("enter " + name + " " + pill);
			Assert.False (full[box] ());
			Do ("enter " + name + " " + needed[0]);
			Assert.True (full[box] ());
			Do ("exit " + name + " " + needed[level]);
			Assert.False (full[box] ());
			Do ("enter " + name + " " + needed[level]);
		}
		Do ("wait 0.1");
		Assert.True (Active ("SuccessBanner"));
	}

	[Fact]
	public void MemorySequenceNeverRepeatsAButtonAndAnyButtonCanCome () {
		Start ("5");
		ButtonsControll control = Get<ButtonsControll> ("ButtonsControll");
		HashSet<int> seen = new HashSet<int> ();
		for (int i = 0; i < 200; i++) {
			control.generationCombination (3);
			int[] sequence = control.combination.Cast<int> ().ToArray ();
			// Each generationCombination(3) call must yield seven distinct buttons, and across 200
			// draws all 12 buttons must appear.
			Assert.Equal (7, sequence.Distinct ().Count ());
			seen.UnionWith (sequence);
		}
		Assert.Equal (12, seen.Count);
	}

	[Fact]
	public void AWrongPressEndsTheMemoryRoundASecondLater () {
		FromMenu (5, 1);
		// combination[0] is zero-based, so this picks the button after the correct one: index 0
		// (Button1) gives Button2, and index 11 (Button12) wraps to Button1.
		int wrong = ((int) Get<ButtonsControll> ("ButtonsControll").combination[0] + 1) % 12 + 1;
		// The wrong sprite and the disabled buttons show at once, but the fail pause is absent at
		// 0.5 s and present at 1.1 s.
		Do ("wait 6.05", "click Button" + wrong, "wait 0.5");
		Assert.Equal ("wrong", Get<SpriteRenderer> ("Button" + wrong).sprite.name);
		Assert.False (Get<BoxCollider2D> ("Button1").enabled);
		Assert.False (Active ("FailPause"));
		Do ("wait 0.6");
		Assert.True (Active ("FailPause"));
		Assert.Equal (1, Load.failCount);
	}

	[Fact]
	public void RocketSpeedsUpOnlyWhileAlignedAndFallsBack () {
		Start ("7");
		TouchController7 touch = Get<TouchController7> ("TouchController");
		// With both touches at y=1, crossing both borders reads Bad and speed stays 1. Moving
		// Touch1 to y=-1.5 reads Good, and only crossing both borders then raises speed to 3,
		// which falls back to 1 within a second.
		Do ("wait 1.05", "touch began -3 1 began 3 1", "enter BorderTop Touch0", "enter BorderDown Touch0", "wait 0.02");
		Assert.Equal ("Bad", Text ("DebugText"));
		Assert.False (Get<BorderTrigger> ("BorderTop").trigger);
		Assert.Equal (1f, touch.speed);

		Do ("touch stationary -3 1 stationary 3 -1.5", "enter BorderTop Touch0", "wait 0.02");
		Assert.Equal ("Good", Text ("DebugText"));
		Assert.Equal (-1.5f, Get ("Touch1").transform.position.y, 3);
		Assert.Equal (1f, touch.speed);
		Do ("enter BorderDown Touch0", "wait 0.02");
		Assert.Equal (3f, touch.speed);
		Assert.False (Get<BorderTrigger> ("BorderTop").trigger);
		Do ("wait 1");
		Assert.Equal (1f, touch.speed);
	}

	[Fact]
	public void BalanceBarTurnsAtItsBorders () {
		FromMenu (8, 3);
		Do ("wait 1.05");
		List<float> xs = new List<float> ();
		for (int i = 0; i < 240; i++) {
			Do ("wait 0.016");
			xs.Add (Get ("Bar1").transform.position.x);
		}
		// The extremes may pass ±3.8 by at most two steps of 4.5/60 = 0.075, and the last two
		// samples must show the bar moving right.
		float step = 4.5f / 60;
		Assert.InRange (xs.Max (), 3.8f, 3.8f + 2 * step);
		Assert.InRange (xs.Min (), -3.8f - 2 * step, -3.8f);
		Assert.True (xs[239] > xs[238]);
		Assert.False (Active ("FailPause"));
	}

	[Fact]
	public void FeedingADoveAddsTwentyUpToFull () {
		Start ("4");
		MovingDove dove = Get<MovingDove> ("Dove1");
		Do ("wait 2");
		// After 2 s an unfed dove is between 80 and 99 health. A click tops it to 100, and 2.5 s
		// later a click adds exactly 20 and spawns a Crumb.
		Assert.InRange (dove.health, 80f, 99f);
		Do ("click Dove1");
		Assert.Equal (100f, dove.health);
		Do ("wait 2.5");
		float before = dove.health;
		Do ("click Dove1");
		Assert.Equal (before + 20, dove.health, 3);
		Assert.NotNull (Get ("Crumb(Clone)"));
	}

	[Fact]
	public void ALostCatchRoundIsNotWonWhenTimeRunsOut () {
		Start ("6");
		Do ("pointerdown CatClicker", "pointerdown ChildClicker", "wait 1.5");
		// Whichever item spawned goes to the wrong catcher, and the 11 s wait that follows must
		// not turn this lost round into a win.
		Do (Get ("Candy(Clone)") != null ? "enter Cat Candy(Clone)" : "enter Child Fish(Clone)", "wait 11");
		Assert.True (Active ("FailPause"));
		Assert.False (Active ("SuccessBanner"));
	}

	[Fact]
	public void AHitSauceRoundIsNotWonWhenTimeRunsOut () {
		Start ("3");
		// Mayo hitting the loaf loses the round; 21 s later it is still a loss, and the camera's
		// stopCamera flag is set.
		Do ("wait 1.1", "enter Loaf Mayo", "wait 21");
		Assert.True (Active ("FailPause"));
		Assert.False (Active ("SuccessBanner"));
		Assert.True (Get<Camera> ("Main Camera").GetComponent<CameraGame9> ().stopCamera);
	}
}
