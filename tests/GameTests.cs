/*
 * Drives the game through Game.Run, as the example does with its input lines, captures console
 * output, and then checks objects, statics, PlayerPrefs and drawn GUI captions. A snapshot of
 * every static field, taken once, is restored by the constructor, and then Game.Start loads the
 * menu, so each test begins from the same menu scene. Screen points in the commands map through
 * the main camera at 60 pixels per world unit around the screen centre (400, 300).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	// Every static as it was before the first test; the collections among them get emptied.
	static readonly Dictionary<FieldInfo, object> first = typeof(reload).Assembly.GetTypes().Concat(typeof(Host).Assembly.GetTypes())
		.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	// Each test starts as the example does.
	public GameTests()
	{
		foreach (KeyValuePair<FieldInfo, object> field in first)
		{
			field.Key.SetValue(null, field.Value);
			// Each field gets its first object back, and a value with a parameterless Clear, such
			// as a list, set or dictionary, is emptied in place; other values have no Clear, and
			// ?. skips them.
			field.Value?.GetType().GetMethod("Clear", Type.EmptyTypes)?.Invoke(field.Value, null);
		}
		Game.Start();
	}

	static string Run(params string[] lines)
	{
		StringWriter output = new StringWriter();
		// Redirects the process's console for this call's lines only, with a fresh writer each
		// call; Game.Run's quit result is ignored here.
		Console.SetOut(output);
		foreach (string line in lines) Game.Run(line);
		return output.ToString();
	}

	static GameObject Find(string name) { return Game.Find(name); }

	static Vector3 Position(string name) { return Find(name).transform.position; }

	/// <summary>
	/// An Animator key that was never set reads as 0; a missing object or Animator throws.
	/// </summary>
	static int State(string name, string key = "state") { return Find(name).GetComponent<Animator>().values.GetValueOrDefault(key); }

	[Fact]
	public void PlayLoadsTheLevelSelect()
	{
		// (400, 420) maps to world (0, 2), the Play button: x (400 - 400) / 60 = 0, y (420 - 300)
		// / 60 = 2.
		Run("touch ended 400 420", "frame");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("Level1"));
	}

	[Fact]
	public void DifficultyMovesTheChosenButtonRight()
	{
		float[] Xs() { return new[] { Position("Easy").x, Position("Medium").x, Position("Hard").x }; }
		// Each tap is at x (682 - 400) / 60 = 4.7: y 210 gives -1.5, Medium; 120 gives -3, Hard;
		// 300 gives 0, Easy, which by then sits at 4.7 rather than 6.5.
		Run("touch ended 682 210", "frame");
		Assert.Equal("Medium", reload.levelDifficulty);
		Assert.Equal(new[] { 4.7f, 6.5f, 4.7f }, Xs());
		Run("touch ended 682 120", "frame");
		Assert.Equal("Hard", reload.levelDifficulty);
		Assert.Equal(new[] { 4.7f, 4.7f, 6.5f }, Xs());
		Run("touch ended 682 300", "frame");
		Assert.Equal("Easy", reload.levelDifficulty);
		Assert.Equal(new[] { 6.5f, 4.7f, 4.7f }, Xs());
	}

	[Fact]
	public void MuteStopsTheMusicAndIsKeptWhenTheMenuLoadsAgain()
	{
		Run("frame");
		Assert.True(Find("Main Camera").GetComponent<AudioSource>().isPlaying);
		// (40, 540) is world (-6, 4), where Mute and UnMute overlap; the menu is loaded again
		// between taps, so the mute state must survive a load.
		Run("touch ended 40 540", "frame", "load menu", "frame");
		Assert.False(Find("Main Camera").GetComponent<AudioSource>().isPlaying);
		Assert.True(Find("Mute").activeSelf);
		Assert.False(Find("UnMute").activeSelf);
		Run("touch ended 40 540", "frame");
		Assert.True(Find("Main Camera").GetComponent<AudioSource>().isPlaying);
		Assert.True(Find("UnMute").activeSelf);
		Assert.False(Find("Mute").activeSelf);
	}

	[Fact]
	public void CrossEscapeAndExitQuit()
	{
		Assert.False(Game.Run("frame"));
		// (760, 540) is world (6, 4), the Cross button.
		foreach (string way in new[] { "touch ended 760 540", "key escape", "click Exit" })
		{
			// Only the constructor resets quit, so it is cleared by hand before each way.
			Host.quit = false;
			Run(way);
			Assert.True(Game.Run("frame"));
		}
	}

	[Fact]
	public void TheMenuShowsTheHighscoreThatFinishingALevelStores()
	{
		// The highscore of 2, stored on finishing level 1, must appear as a drawn caption once the
		// menu is back.
		Run("load level 1", "enter Finish", "frame", "load menu", "frame");
		Assert.Contains("2", Host.drawn);
	}

	[Fact]
	public void MoreAndTheFourAdsOpenTheirStorePagesAndOtherIdsNothing()
	{
		string output = Run("click More", "click Ad1", "click Ad2", "click Ad3", "click Ad4");
		// Each distinct OpenURL line counts once, so a count of five needs five different store
		// pages.
		Assert.Equal(5, output.Split('\n').Where(l => l.StartsWith("OpenURL https://play.google.com/store/")).Distinct().Count());
		Find("Ad1").GetComponent<move_ad>().ad_id = 5;
		Assert.DoesNotContain("OpenURL", Run("click Ad1"));
	}

	[Fact]
	public void ExtraTogglesItsPanel()
	{
		Run("click Extra", "frame");
		Assert.Equal(1, State("ExtraPanel"));
		Run("click Extra", "frame");
		Assert.Equal(0, State("ExtraPanel"));
	}

	[Fact]
	public void TheBannerIsRequestedShownAndSurvivesSceneLoads()
	{
		// Finding Ads after the load proves that it was kept across the load; loadedLevel 1 is
		// worlds.
		Run("frame", "touch ended 400 420", "frame");
		AdMobPlugin ad = Find("Ads").GetComponent<AdMobPlugin>();
		Assert.Equal(addds.Ad_unit_id, ad.adUnitId);
		Assert.True(ad.requested && ad.shown);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayButtonAndImageButtonLog()
	{
		Assert.Contains("working trigger", Run("click PlayButton"));
		// The caption button is the name that Game.Build gives the menu's texture.
		Assert.Contains("Clicked the button with an image", Run("gui button", "frame"));
	}

	[Fact]
	public void TheLevelSelectOpensLevelOneHidesLockedLevelsAndEscapeReloads()
	{
		Run("load worlds", "frame");
		Assert.Null(Find("Level2"));
		Assert.Null(Find("Level3"));
		Run("click Level1", "frame");
		Assert.Equal(2, Application.loadedLevel);
		PlayerPrefs.SetInt("Highscore", 2);
		Run("load worlds", "frame");
		Assert.NotNull(Find("Level2"));
		Assert.Null(Find("Level3"));
		Assert.Contains("LoadLevel worlds", Run("key escape", "frame"));
	}

	[Fact]
	public void TheMarbleRollsWithTheAxesAndBoostSetsTheSpeed()
	{
		// Axis 1 at speed 6 adds 6 * 0.02 = 0.12 velocity a frame: 1.2 after ten frames, then 12 *
		// 0.02 = 0.24 more, giving 1.44.
		Run("load level 1", "axis 1 0", "frame 10");
		Assert.Equal(1.2f, Find("Marble").rigidbody.velocity.x, 3);
		Assert.True(Position("Marble").x > 0);
		Run("enter Boost", "frame");
		Assert.Equal(12, MarbleControl.movementSpeed);
		Assert.Equal(1.44f, Find("Marble").rigidbody.velocity.x, 3);
	}

	[Fact]
	public void TheCameraFollowsTheMarbleAndCameraZoneSetsItsFraming()
	{
		Run("load level 1", "axis 0 1", "frame 5");
		// Offset (0, 3, -6) is relativeHeigth 3 and zDistance 6; after CameraZone it becomes (0,
		// 6, -3).
		Assert.Equal(Position("Marble") + new Vector3(0, 3, -6), Position("Main Camera"));
		Run("enter CameraZone", "frame");
		Assert.Equal(Position("Marble") + new Vector3(0, 6, -3), Position("Main Camera"));
	}

	[Fact]
	public void ButtonsRaiseTheirLiftsAndOpenTheGate()
	{
		Run("load level 1", "frame");
		for (int i = 1; i <= 3; i++)
		{
			Assert.Equal(0, State("Lift" + i));
			Run("enter Button" + i, "frame");
			Assert.Equal(1, State("Lift" + i));
		}
		Run("load samples", "enter Button", "frame");
		Assert.Equal(1, State("Gate"));
	}

	[Fact]
	public void TheCrateLeavesKinematic()
	{
		// No frame is needed, since enter sends its message at once.
		Run("load level 1", "enter Crate");
		Assert.False(Find("Crate").rigidbody.isKinematic);
	}

	[Fact]
	public void FinishUnlocksTheNextLevelPlaysCompleteAndShowsThePopup()
	{
		Run("load level 1", "enter Finish", "frame");
		Assert.Equal(2, PlayerPrefs.GetInt("Highscore"));
		Assert.Equal(1, State("Complete"));
		Assert.Equal(1, State("Popup"));
		Run("key escape", "frame");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FinishRaisesTheHighscoreButNeverLowersIt()
	{
		PlayerPrefs.SetInt("Highscore", 1);
		Run("load level 1", "enter Finish");
		Assert.Equal(2, PlayerPrefs.GetInt("Highscore"));
		PlayerPrefs.SetInt("Highscore", 3);
		Run("enter Finish");
		Assert.Equal(3, PlayerPrefs.GetInt("Highscore"));
	}

	[Fact]
	public void PauseTogglesAndThePopupsFollowPauseAndRoundEnd()
	{
		Run("load level 1", "click Pause", "frame");
		Assert.Equal((1, 1), (State("Popup"), State("PausePopup")));
		Run("click Pause", "frame");
		Assert.Equal((0, 0), (State("Popup"), State("PausePopup")));
		Run("enter Finish", "frame");
		Assert.Equal((1, 0), (State("Popup"), State("PausePopup")));
		Run("click Pause", "frame");
		Assert.Equal((1, 0), (State("Popup"), State("PausePopup")));
	}

	[Fact]
	public void RestartReloadsAndResetsTheRound()
	{
		Run("load level 1", "click Pause", "enter Finish", "frame", "click Restart", "frame");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(pause.s || loadlevel.complete);
		Assert.True(MarbleGameManager.start);
		Assert.Equal(0, State("Complete"));
	}

	[Fact]
	public void EveryThirdRestartResetsItsCountAndMenuad()
	{
		menuad.cont = 5;
		Run("load level 1", "click Restart", "frame", "click Restart", "frame");
		Assert.Equal((2, 5), (reloader.reld, menuad.cont));
		Run("click Restart", "frame");
		Assert.Equal((0, 0), (reloader.reld, menuad.cont));
	}

	[Fact]
	public void FlappyWaitsForATapThenFlapsScrollsAndReloadsOffScreen()
	{
		// timeScale 0 makes deltaTime 0, so these five frames move nothing.
		Run("load flappy", "frame 5");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new Vector3(), Position("Bird"));
		Assert.Equal(6, Position("Obstacle").x);
		Assert.Contains("PlayClipAtPoint flap", Run("keyup space", "frame"));
		Assert.True(Position("Bird").y > 0);
		Assert.True(Position("Obstacle").x < 6);
		Assert.Contains("PlayClipAtPoint flap", Run("touch began 400 300", "frame"));
		string output = Run("frame 1060");
		Assert.Contains("PlayClipAtPoint fall", output);
		Assert.Contains("LoadLevel 3", output);
		Assert.Equal(new Vector3(), Position("Bird"));
	}

	[Fact]
	public void ACollisionKillsTheBirdAndItIgnoresTapsAfter()
	{
		Run("load flappy", "keyup space", "frame");
		Assert.Contains("PlayClipAtPoint thud", Run("hit Bird"));
		Assert.Equal(1, State("Bird", "AnimState"));
		Vector3 velocity = Find("Bird").rigidbody.velocity;
		Assert.DoesNotContain("flap", Run("touch began 400 300", "keyup space", "frame"));
		Assert.Equal(velocity, Find("Bird").rigidbody.velocity);
	}

	[Fact]
	public void DragFollowsTheMouseWhileHeld()
	{
		Run("load samples", "mouse 400 300", "mousedown", "mouse 460 360", "frame");
		// (400, 300) is world (0, 0), Drag's spot, and (460, 360) is (1, 1); after mouseup, (520,
		// 420) would be (2, 2), yet Drag stays.
		Assert.Equal(new Vector3(1, 1, 0), Position("Drag"));
		Run("mouseup", "mouse 520 420", "frame");
		Assert.Equal(new Vector3(1, 1, 0), Position("Drag"));
	}

	[Fact]
	public void FingerFollowsAMovingTouchAndShowsTheScore()
	{
		Run("load samples", "frame");
		Assert.Equal(1, State("Finger", "AnimState"));
		Assert.Contains(" Score: ", Host.drawn);
		Run("touch moved 460 300", "frame");
		Assert.Equal(new Vector3(1, 0, -9), Position("Finger"));
	}

	[Fact]
	public void PanMovesAgainstTheFinger()
	{
		Run("load samples", "touch moved 460 300 10 -20", "frame");
		Assert.Equal(new Vector3(-1, 2, 0), Position("Pan"));
	}

	[Fact]
	public void TheCubesTweenBackAndForthAfterTheirDelays()
	{
		// 15 frames are 0.3 s of game time; the later counts bring it to 1.4, 1.6 and 2.4 s.
		Run("load samples", "frame 15");
		Assert.Equal(0, Position("MoveCube").x);
		Assert.Equal(0, Find("RotateCube").transform.eulerAngles.x);
		Run("frame 55");
		Assert.Equal(2, Position("MoveCube").x, 2);
		Run("frame 10");
		Assert.Equal(90, Find("RotateCube").transform.eulerAngles.x, 0);
		Run("frame 40");
		Assert.Equal(0, Position("MoveCube").x, 2);
	}

	[Fact]
	public void InfoShowsItsLabelsAndOpensTheLink()
	{
		Run("load samples", "frame");
		Assert.Equal(2, Host.drawn.Count(d => d.StartsWith("iTween")));
		Assert.Contains("http://itween.pixelplacement.com", Host.drawn);
		Assert.Contains("OpenURL http://itween.pixelplacement.com", Run("gui http://itween.pixelplacement.com", "frame"));
	}

	[Fact]
	public void TheViewportFollowsItsMarkers()
	{
		Run("load samples", "frame");
		Camera viewport = Find("Viewport").GetComponent<Camera>();
		// These match the markers through the main camera: TopLeft (-4, 2) is screen (160, 420)
		// and BottomRight (4, -2) is (640, 180), so 160 / 800 = 0.2, 180 / 600 = 0.3, width 480 /
		// 800 = 0.6 and height 240 / 600 = 0.4.
		Assert.Equal(new Rect(0.2f, 0.3f, 0.6f, 0.4f), viewport.rect);
		Find("TopLeft").transform.position = new Vector3(-6, 3, 0);
		Run("frame");
		// TopLeft at (-6, 3) is screen (40, 480): 40 / 800 = 0.05, width (640 - 40) / 800 = 0.75
		// and height (480 - 180) / 600 = 0.5.
		Assert.Equal(new Rect(0.05f, 0.3f, 0.75f, 0.5f), viewport.rect);
		Assert.Equal(0.5f, viewport.orthographicSize);
	}

	[Fact]
	public void TheExampleAnswersALineItCannotReadAndGoesOn()
	{
		// Each unreadable line is answered with cannot read and its message, and the lines after
		// it still run.
		string output = Run("bogus", "load nowhere", "click Play");
		Assert.Contains("cannot read: bogus", output);
		Assert.Contains("cannot read: load nowhere", output);
		Assert.Contains("work", Run("touch ended 400 420", "frame"));
	}
}
