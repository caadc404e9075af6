/*
 * Checks the main menu scene against the PlayerPrefs it starts with. It covers restoring scene,
 * level and language, switching between the main, level and panel cameras, and loading reached
 * games while locked ones open a panel. It also covers dragging the film strip, toggling and
 * saving the language, and fading the credits background in and out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Play {
	static Camera Camera (string name) {
		return Get<Camera> (name);
	}

	[Fact]
	public void MenuRestoresTheSavedStateAndOpensTheLevelMenu () {
		// With scene=3 saved, game 2 shows only LastLevel, game 3 shows LastLevel and Play, and
		// game 4 shows Close. Load.level stays 1 even though level 2 is saved.
		Start ("0", "scene=3 level=2 language=2");

		Assert.Equal (3, Load.sceneFromPlayerPrefs);
		Assert.Equal (2, Load.levelFromPlayerPrefs);
		Assert.Equal (1, Load.level);
		Assert.Equal ("RU", Text ("ButtonLanguage"));
		Assert.True (Active ("LastLevel 2") && !Active ("Play 2") && !Active ("Close 2"));
		Assert.True (Active ("LastLevel 3") && Active ("Play 3") && !Active ("Close 3"));
		Assert.True (!Active ("LastLevel 4") && !Active ("Play 4") && Active ("Close 4"));

		Do ("click Load");
		Assert.True (Camera ("Level Camera").enabled);
		Assert.False (Camera ("Main Camera").enabled);

		Do ("click BackMainMenu", "wait 0.3");
		Assert.True (Camera ("Main Camera").enabled);
		Assert.False (Camera ("Level Camera").enabled);
	}

	[Fact]
	public void LevelPickLoadsReachedGamesShowsLockedPanelsAndDragsTheFilm () {
		Start ("0", "scene=2 level=1");
		// The pointer moves 3 units right while Film is held, and Film must follow to x=3.
		Do ("click Load", "mouse 0 20", "down Film", "mouse 3 20", "wait 0.1", "up Film");
		Assert.Equal (3f, Get ("Film").transform.position.x, 3);

		Do ("click \"Level 5\"");
		Assert.True (Camera ("Panel Camera").enabled);
		Assert.False (Camera ("Level Camera").enabled);
		// Level 5 lies beyond the saved scene 2, so its click moves the panel camera to x=190
		// instead of loading a game.
		Assert.Equal (new Vector3 (190, 20, 0), Get ("Panel Camera").transform.position);
		Do ("click BackPanel", "wait 0.3");
		Assert.True (Camera ("Level Camera").enabled);

		Do ("click \"Level 2\"", "wait 0.02");
		Assert.Equal (2, SceneManager.GetActiveScene ().buildIndex);
		Assert.NotNull (Get ("box1"));

		// A fresh start with scene=0 locks even Level 1, whose panel puts the camera at x=70.
		Start ("0", "scene=0");
		Do ("click Load", "click \"Level 5\"", "click BackPanel", "wait 0.3", "click \"Level 1\"");
		Assert.Equal (new Vector3 (70, 20, 0), Get ("Panel Camera").transform.position);
	}

	[Fact]
	public void LanguageTogglesIsSavedAndRelabelsEverything () {
		Start ("0");
		Assert.Equal ("Tap to play", Text ("Tap To Play"));

		Do ("click ButtonLanguage", "wait 0.3");
		Assert.Equal ("RU", Text ("ButtonLanguage"));
		Assert.Equal (2, Load.language);
		Assert.Equal ("language=2", Saved);
		// Switching to language 2 saves language=2 and retranslates both the Tap To Play label and
		// the Panel 9 text.
		Assert.Equal ("Нажми, чтобы играть", Text ("Tap To Play"));
		Assert.Equal ("Пройдите игры до этой, чтобы открыть её", Text ("Panel 9"));

		Do ("click ButtonLanguage", "wait 0.3");
		Assert.Equal ("EN", Text ("ButtonLanguage"));
		Assert.Equal ("language=1", Saved);
		Assert.Equal ("Tap to play", Text ("Tap To Play"));
	}

	[Fact]
	public void CreditsOpenOverTheFadingBackgroundAndClose () {
		Start ("0");
		Do ("click ButtonCredits", "wait 0.3");
		Assert.True (Active ("Credits"));
		Do ("wait 0.5");
		// Half a second after opening, the dark background reaches alpha 0.5 and its collider is
		// on; closing the credits brings alpha back to 0 and turns the collider off.
		Assert.Equal (0.5f, Get<Renderer> ("Dark Background").material.color.a, 2);
		Assert.True (Get<BoxCollider2D> ("Dark Background").enabled);

		Do ("click ButtonBackCredits", "wait 0.3");
		Assert.False (Active ("Credits"));
		Assert.Equal (0f, Get<Renderer> ("Dark Background").material.color.a);
		Assert.False (Get<BoxCollider2D> ("Dark Background").enabled);
	}
}
