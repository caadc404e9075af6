/*
 * Exercises the screens the rounds share: the fail pause sliding to y=0 over a half-dark
 * background, its ad request, and its Retry and menu buttons. It also checks the help button that
 * appears after the fifth fail in the balance game, and the volume of every audio source in scenes
 * 1 to 8.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RoundTests : Play {
	static float Y (string name) {
		return Get (name).transform.position.y;
	}

	static float Dark () {
		return Get<Renderer> ("Dark Background").material.color.a;
	}

	[Fact]
	public void FailBannerSlidesInAsksForAnAdAndRetriesOrGoesBackToTheMenu () {
		FromMenu (2, 1);
		// 17.5 s is long enough for the level-1 pill round to time out, and the output must log
		// exactly one type-1 ad request.
		Do ("wait 17.5");
		Assert.True (Active ("FailPause"));
		Assert.Equal (0f, Y ("FailPause"));
		Assert.Equal (0.5f, Dark (), 2);
		Assert.Equal (1, Count ("ad asked for: type 1"));

		Do ("click Retry", "wait 0.3");
		Assert.False (Active ("FailPause"));
		Assert.Equal (15f, Y ("FailPause"));
		Assert.Equal (0f, Dark ());
		Assert.Equal ("Easy", Text ("StartedText"));

		Do ("wait 17.5", "click FailMenu", "wait 0.02");
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		Assert.True (Get<Camera> ("Level Camera").enabled);
		Assert.False (Get<Camera> ("Main Camera").enabled);
		Assert.False (Load.backMenu);
	}

	void FailBalance () {
		Do ("wait 1.1", "exit Bar1 Bar2", "wait 0.4");
	}

	[Fact]
	public void HelpButtonAfterFiveFailsBringsTheHelpBannerInAndOut () {
		FromMenu (8, 1);
		// Four fail-and-retry cycles leave Button Help inactive; the fifth activates it, and it
		// stays shown through the next failed round.
		for (int i = 0; i < 4; i++)
			Do ("exit Bar1 Bar2", "wait 0.4", "click Retry", "wait 1.3");
		Assert.False (Get ("Button Help").activeSelf);
		Do ("exit Bar1 Bar2", "wait 0.4", "click Retry", "wait 1.3");
		Assert.True (Get ("Button Help").activeSelf);
		FailBalance ();
		Assert.True (Active ("Button Help"));

		Do ("click \"Button Help\"", "wait 0.5");
		Assert.Equal (0f, Y ("HelpBanner"));
		Assert.Equal (15f, Y ("FailPause"));
		Do ("click BackButtonHelp", "wait 0.5");
		Assert.Equal (-15f, Y ("HelpBanner"));
		Assert.Equal (0f, Y ("FailPause"));
	}

	[Fact]
	public void WithSoundOnEverySourceIsAtFullVolumeAndSoundAt03 () {
		for (int scene = 1; scene <= 8; scene++) {
			Start (scene.ToString ());
			foreach (AudioSource source in Object.FindObjectsOfType<AudioSource> ())
				Assert.True ((source.name == "Sound" ? 0.3f : 1f) == source.volume, scene + " " + source.name);
		}
	}
}
