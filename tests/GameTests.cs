/*
 * Plays each of the eight games from its menu level button through one shared script. Begins
 * checks the label turning from Easy to Go!, and the test then meets that game's win condition.
 * Won checks the banner, Load.level and the saved prefs, then clicks Next into the Medium level.
 * Lost checks the fail pause and fail count after the game's own losing rule. The helpers must run
 * in this order, because each loss is provoked on the level that Won moved to.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each game from its level button: the level label and "Go", a win with its banner and saved
/// level (which a late hit or timeout cannot turn into a loss), then the next level and a loss by
/// the game's own rule.
/// </summary>
public class GameTests : Play {
	void Begins (int scene) {
		FromMenu (scene, 1);
		Assert.Equal ("Easy", Text ("StartedText"));
		// Waiting 1.05 s, just over a second, is enough for the label to turn from Easy to Go!.
		Do ("wait 1.05");
		Assert.Equal ("Go!", Text ("StartedText"));
	}

	void Won (int scene) {
		Do ("wait 0.5");
		Assert.True (Active ("SuccessBanner"));
		Assert.False (Active ("FailPause"));
		Assert.Equal (0f, Get ("SuccessBanner").transform.localPosition.y);
		Assert.Equal (2, Load.level);
		// Saved joins the prefs file's lines in sorted order, so level always comes before scene,
		// whatever order they were written in.
		Assert.Equal ("level=2 scene=" + scene, Saved);
		Do ("click Next", "wait 0.3");
		Assert.False (Active ("SuccessBanner"));
		Assert.Equal ("Medium", Text ("StartedText"));
	}

	void Lost () {
		Do ("wait 0.1");
		Assert.True (Active ("FailPause"));
		Assert.False (Active ("SuccessBanner"));
		Assert.Equal (1, Load.failCount);
	}

	void Shake (int times) {
		// Each pass is one left-right swipe of 8 units with a 0.02 s wait after each move; two
		// passes leave the round unwon, and six passes in total win it.
		for (int i = 0; i < times; i++)
			Do ("touch moved -8 0", "wait 0.02", "touch moved 8 0", "wait 0.02");
	}

	[Fact]
	public void ShakeWinsWhenTheBarFillsAndLosesWhenTimeRunsOut () {
		Begins (1);
		Shake (2);
		Assert.False (Active ("SuccessBanner"));
		Shake (4);
		Won (1);
		Do ("wait 12");
		Lost ();
	}

	[Fact]
	public void PillsWinWhenEveryBoxHoldsItsPillsAndLoseWhenTimeRunsOut () {
		Begins (2);
		Do ("enter box1 pill1", "enter box1 pill2", "enter box2 pill3", "enter box2 pill4", "enter box3 pill5", "wait 0.1");
		Assert.False (Active ("SuccessBanner"));
		Do ("enter box3 pill6", "wait 0.1");
		Assert.Equal ("GREAT!", Text ("StartedText"));
		// The exits come after GREAT! shows, and the following Won checks that pills leaving their
		// boxes once the round is decided do not undo the win.
		Do ("exit box1 pill1", "exit box2 pill3", "exit box3 pill5");
		Won (2);
		Assert.True (Active ("pill7"));
		Do ("wait 23");
		Lost ();
	}

	[Fact]
	public void SauceWinsWhenTimeRunsOutAndLosesWhenAStreamHitsTheLoaf () {
		Begins (3);
		Do ("pointerdown ButtonKetchup", "wait 0.5");
		// Holding the ketchup button for half a second sets its course to -1 and draws a stream of
		// more than 20 line points.
		Assert.Equal (-1, Get<KetchupMoving> ("Ketchup").course);
		Assert.True (Get<LineRenderer> ("Ketchup").positions.Length > 20);
		// Ketchup hitting the loaf only after the 20 s wait must still end in a win.
		Do ("wait 20", "enter Loaf Ketchup");
		Won (3);
		Do ("wait 1", "enter Loaf Mayo");
		Lost ();
		Assert.True (Get<KetchupMoving> ("Ketchup").stopMoving);
	}

	[Fact]
	public void DovesWinWhileFedAndLoseWhenOneStarves () {
		Begins (4);
		for (int i = 0; i < 10; i++)
			Do ("click Dove1", "click Dove2", "click Dove3", "wait 2");
		Won (4);
		Do ("wait 7");
		Lost ();
	}

	[Fact]
	public void MemoryWinsWhenTheSequenceIsRepeatedAndLosesWhenTimeRunsOut () {
		FromMenu (5, 1);
		// The sequence is read before the round so the clicks can replay it. This game's label
		// takes just over six seconds to reach Go!, so Begins' 1.05 s wait cannot be used. Button
		// indices are zero-based, hence the + 1.
		int[] sequence = Get<ButtonsControll> ("ButtonsControll").combination.Cast<int> ().ToArray ();
		Assert.Equal (5, sequence.Length);
		Assert.Equal ("Easy", Text ("StartedText"));
		Do ("wait 6.05");
		Assert.Equal ("Go!", Text ("StartedText"));
		foreach (int button in sequence)
			Do ("click Button" + (button + 1));
		Won (5);
		Do ("wait 18");
		Lost ();
	}

	[Fact]
	public void CatchWinsWhenTimeRunsOutAndLosesWhenAFishGetsPastTheCat () {
		Begins (6);
		Do ("wait 1");
		Assert.NotNull (Get ("Fish(Clone)") ?? Get ("Candy(Clone)"));
		Do ("wait 9.5");
		// gameOver is called directly after 10.5 s; once the round is won, no fish or candy may
		// remain.
		Get<EndGame6> ("EndGame").gameOver ();
		Won (6);
		Assert.Null (Get ("Fish(Clone)") ?? Get ("Candy(Clone)"));
		Do ("wait 3");
		// Whichever object spawned is pushed past its catcher: a fish into OutCat or a candy into
		// OutChild.
		if (Get ("Fish(Clone)") != null)
			Do ("enter OutCat Fish(Clone)");
		else
			Do ("enter OutChild Candy(Clone)");
		Lost ();
		Assert.Empty (GameObject.FindGameObjectsWithTag ("CandyAndFish"));
	}

	[Fact]
	public void RocketWinsAt100MetresAndLosesWhenTimeRunsOut () {
		Begins (7);
		Do ("touch began -3 1 began 3 -1");
		// Each pass touches both borders and then waits 0.25 s. Up to 60 passes (15 s) are
		// allowed, the loop stops once the banner shows, and distance must then read 100.
		for (int i = 0; i < 60 && !Active ("SuccessBanner"); i++)
			Do ("enter BorderTop Touch0", "enter BorderDown Touch0", "wait 0.25");
		Assert.Equal (100, Get<WayMoving> ("TouchController").distance);
		Do ("wait 30");
		Won (7);
		Do ("touch", "wait 21");
		Lost ();
	}

	[Fact]
	public void BalanceWinsWhenTimeRunsOutAndLosesWhenTheBarSlipsOut () {
		Begins (8);
		// With the pointer at x=2 dragging the touch for 0.1 s, Bar2 must end at x=-2, on the
		// opposite side.
		Do ("mouse 2 -4", "down Touch", "wait 0.1", "up Touch");
		Assert.Equal (-2f, Get ("Bar2").transform.position.x, 3);
		Do ("wait 10");
		Won (8);
		Do ("wait 2", "exit Bar1 Bar2");
		Lost ();
	}
}
