/*
 * Exercises the menu, pause, timer and music components by sending mouse messages, tapping keys
 * and clicking drawn GUI labels. It then checks played clips, animation states, active flags,
 * Host.quit, Time.timeScale and the loaded level name. Several loadedLevelName checks come after
 * an extra Host.Frame that follows the triggering message. Cube and Pause build the fixtures
 * shared by the cube menu tests and the pause menu tests.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void AboutMenuButtonBeepsThenTurnsTheCameraOrQuits()
	{
		var camera = Clips(Make("Camera"), 1, "MainCameraRotation");
		var button = Make("About").AddComponent<AboutMenuButton>();
		button.Camera = camera;
		button.soundhover = Clip("hover");
		button.beep = Clip("beep");
		// Hover then release should record hover then beep, in that order, and start
		// MainCameraRotation. Host.quit stays false while QuitButton is false.
		Send(button, "OnMouseEnter");
		Send(button, "OnMouseUp");
		Assert.Equal(new[] { button.soundhover, button.beep }, button.audio.played);
		Assert.True(camera.animation.IsPlaying("MainCameraRotation"));
		Assert.False(Host.quit);
		// With QuitButton set, the same release quits.
		button.QuitButton = true;
		Send(button, "OnMouseUp");
		Assert.True(Host.quit);
	}

	[Fact]
	public void MainMenuBackButtonTurnsTheCameraBackOrQuits()
	{
		var camera = Clips(Make("Camera"), 1, "MainCameraRotation2");
		var button = With<AudioSource>(Make("Back")).AddComponent<MainMenuBackButton>();
		button.Camera = camera;
		button.soundhover = Clip("hover");
		Send(button, "OnMouseEnter");
		Send(button, "OnMouseUp");
		// Only soundhover is set, and the release is expected to add no further clip.
		Assert.Equal(new[] { button.soundhover }, button.audio.played);
		Assert.True(camera.animation.IsPlaying("MainCameraRotation2"));
		button.QuitButton = true;
		Send(button, "OnMouseUp");
		Assert.True(Host.quit);
	}

	[Fact]
	public void PlayAnimationWhenClickedPlaysTheOtherObjectsClip()
	{
		var other = Clips(Make("Door"), 1, "Idle", "Open");
		var button = Make("Button").AddComponent<PlayAnimationWhenClicked>();
		button.other = other;
		button.animationToPlay = "Open";
		button.soundhover = Clip("hover");
		button.beep = Clip("beep");
		Send(button, "OnMouseEnter");
		Send(button, "OnMouseUp");
		Assert.Equal(new[] { button.soundhover, button.beep }, button.audio.played);
		Assert.True(other.animation.IsPlaying("Open"));
	}

	[Fact]
	public void MainMenuButtonsHighlightAndRunEveryFlag()
	{
		// Both targets start inactive, so the hover toggling of Active and the later activation of
		// settings can be seen.
		GameObject active = Make("Active", active: false), settings = Make("Settings", active: false);
		var camera = Clips(Make("Camera"), 1, "ToLevelSelect");
		var button = Make("Button").AddComponent<MainMenuButtons>();
		button.Active = active;
		button.SettingsMenu = settings;
		button.MainCamera = camera;
		button.levelToLoad = "Level1";
		Send(button, "OnMouseOver");
		Assert.True(active.active);
		Send(button, "OnMouseExit");
		Assert.False(active.active);
		// With all four flags set, one release should quit, show the settings menu and play
		// ToLevelSelect. The level load shows only after the next frame.
		button.QuitButton = button.SettingsButton = button.LevelSelectButton = button.PlayButton = true;
		Send(button, "OnMouseUp");
		Assert.True(Host.quit && settings.active && camera.animation.IsPlaying("ToLevelSelect"));
		Host.Frame();
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectButtonsSwapVisualsAndRunEveryFlag()
	{
		GameObject active = Make("Active"), child = Child(active), idle = Make("Idle"), settings = Make("Settings", active: false);
		// SetActiveRecursively(false) also deactivates the child. The hover check therefore shows
		// the button reactivating the whole hierarchy while hiding idle.
		active.SetActiveRecursively(false);
		var button = With<AudioSource>(Make("Button")).AddComponent<LevelSelectButtons>();
		button.Active = active;
		button.idle = idle;
		Send(button, "OnMouseOver");
		Assert.True(active.active && child.active && !idle.active);
		Send(button, "OnMouseExit");
		Assert.True(!active.active && !child.active && idle.active);
		// While locked, the release plays only lockedAudio and does not load Level2, even a frame
		// later, yet quit and the settings menu still happen. After unlocking, the same release
		// loads Level2.
		button.locked = button.QuitButton = button.SettingsButton = button.PlayButton = true;
		button.lockedAudio = Clip("locked");
		button.SettingsMenu = settings;
		button.levelToLoad = "Level2";
		Send(button, "OnMouseUp");
		Assert.Equal(new[] { button.lockedAudio }, button.audio.played);
		Assert.True(Host.quit && settings.active);
		Host.Frame();
		Assert.NotEqual("Level2", Application.loadedLevelName);
		button.locked = false;
		Send(button, "OnMouseUp");
		Host.Frame();
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectButtonExpandsAndCollapses()
	{
		var button = Clips(Make("Button"), 1, "Expand", "Collapse").AddComponent<LevelSelectButton>();
		Send(button, "OnMouseEnter");
		Assert.True(button.animation.IsPlaying("Expand"));
		Send(button, "OnMouseExit");
		Assert.True(button.animation.IsPlaying("Collapse"));
	}

	[Theory]
	[InlineData(typeof(LevelSelectForwardPageButton))]
	[InlineData(typeof(LevelSelectBackwardPageButton))]
	public void PageButtonsShowOnePageAndHideTheOthers(Type type)
	{
		GameObject page = Make("Page"), pageChild = Child(page), old = Make("Old"), oldChild = Child(old), levels = Make("Levels");
		page.SetActiveRecursively(false);
		// dynamic lets one test set the same-named fields on both page button types.
		dynamic button = Make("Button").AddComponent(type);
		button.Active = page;
		button.Inactive = old;
		button.InactiveLevels = levels;
		// The new page and its child start inactive. One release must activate both and deactivate
		// the old page, its child and the levels object.
		Send(button, "OnMouseUp");
		Assert.True(page.active && pageChild.active);
		Assert.False(old.active || oldChild.active || levels.active);
	}

	MenuCube Cube()
	{
		// Each clip is 0.5 s long, so a roll should be over after Host.Run(0.5f). The closing
		// frame lets the cube start before any key is tapped.
		var cube = Clips(Make("MenuCube"), 0.5f, "Stopped", "Roll", "RollBack").AddComponent<MenuCube>();
		cube.W = Make("W");
		cube.S = Make("S");
		cube.levelToLoad = "Level1";
		Host.Frame();
		return cube;
	}

	[Fact]
	public void MenuCubeStepsDownAndUpAndLoadsAtTheTop()
	{
		var cube = Cube();
		var start = cube.transform.position;
		// One s moves the cube by (0, -15.6, +15.6), plays Roll and sets steps to 1.
		Tap("s");
		Assert.Equal(1, cube.steps);
		Assert.True(cube.animation.IsPlaying("Roll"));
		Near(start.x, start.y - 15.6f, start.z + 15.6f, cube.transform.position);
		// A second s during the roll is expected to be ignored.
		Tap("s");
		Assert.Equal(1, cube.steps);
		// Waiting out the 0.5 s clip lets w act: RollBack plays, steps returns to 0 and the cube
		// is back at the start.
		Host.Run(0.5f);
		Tap("w");
		Assert.Equal(0, cube.steps);
		Assert.True(cube.animation.IsPlaying("RollBack"));
		Near(start.x, start.y, start.z, cube.transform.position);
		// At steps 0, return loads levelToLoad.
		Tap("return");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void MenuCubeStopsAtItsStepLimitsAndQuitsAtTheBottom()
	{
		var cube = Cube();
		var top = cube.transform.position;
		// At the top, w leaves steps at 0 and the cube in place.
		Tap("w");
		Assert.Equal(0, cube.steps);
		Near(top.x, top.y, top.z, cube.transform.position);
		// Forcing steps to 2 puts the cube at its lower limit. s is then ignored, and return quits
		// instead of loading, so loadedLevel stays 0.
		cube.steps = 2;
		Tap("s");
		Assert.Equal(2, cube.steps);
		Near(top.x, top.y, top.z, cube.transform.position);
		Tap("return");
		Assert.True(Host.quit);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LoadLevelPlaysBothSoundsAndLoads()
	{
		var loader = With<AudioSource>(Make("Loader")).AddComponent<LoadLevel>();
		loader.soundhover = Clip("hover");
		loader.beep = Clip("beep");
		loader.levelToLoad = "Level3";
		// No message is sent. One frame is expected to play both clips in order and load Level3.
		Host.Frame();
		Assert.Equal(new[] { loader.soundhover, loader.beep }, loader.audio.played);
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void SkipButtonActivatesTargetWhenEscapeComesUp()
	{
		var target = Make("Menu", active: false);
		Make("Skip").AddComponent<SkipButton>().target = target;
		// The target is still inactive on the frame the key is tapped and becomes active only on
		// the frame after.
		Tap("escape");
		Assert.False(target.active);
		Host.Frame();
		Assert.True(target.active);
	}

	PauseMenuCubeGame Pause(GameObject start = null)
	{
		var menu = Make("Menu").AddComponent<PauseMenuCubeGame>();
		menu.start = start;
		return menu;
	}

	[Fact]
	public void PauseMenuPausesAndContinuesAtTheSavedTimeScale()
	{
		// Time runs for 0.2 s before the scale is set to 0.5. Pausing should store 0.5 and restore
		// it on Continue, and also toggle AudioListener.pause.
		Pause();
		Host.Run(0.2f);
		Time.timeScale = 0.5f;
		Tap("escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.Equal(new[] { "Continue", "Options", "Main Menu", "Level Select", "Quit" }, Host.drawn);
		Host.Click("Continue");
		Host.Frame();
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(AudioListener.pause);
		// Two escapes pause and then unpause, leaving the scale back at 0.5.
		Tap("escape");
		Tap("escape");
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void PauseMenuOptionsPageSetsTheVolumeAndGoesBack()
	{
		var start = Make("Start", active: false);
		Pause(start);
		// With a start object, the first escape draws Play and leaves time running. The second
		// escape is the one that pauses.
		Tap("escape");
		Assert.Contains("Play", Host.drawn);
		Tap("escape");
		Assert.Equal(0, Time.timeScale);
		Host.Click("Options");
		Host.Frame();
		// The slider value is expected to become AudioListener.volume on the following frame.
		Host.Slide(0.25f);
		Host.Frame();
		Assert.Equal(new[] { "Audio", "Volume", "Back" }, Host.drawn);
		Assert.Equal(0.25f, AudioListener.volume);
		Host.Click("Back");
		Host.Frame();
		// Two frames pass after Back before the main pause labels are drawn again.
		Host.Frame();
		Assert.Contains("Options", Host.drawn);
		Host.Click("Options");
		Host.Frame();
		// Escape on the options page returns to the pause labels instead of unpausing.
		Tap("escape");
		Assert.Contains("Options", Host.drawn);
		Host.Click("Play");
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.True(start.active);
	}

	[Fact]
	public void PauseMenuLoadsTheMenusAndQuits()
	{
		// DontDestroyOnLoad keeps the menu alive through the Main Menu load, so the same object
		// handles the Level Select and Quit clicks.
		UnityEngine.Object.DontDestroyOnLoad(Pause().gameObject);
		Tap("escape");
		foreach (var (button, level) in new[] { ("Main Menu", "MainMenu"), ("Level Select", "LevelSelectMenu") })
		{
			Host.Click(button);
			Host.Frame();
			Assert.Equal(level, Application.loadedLevelName);
		}
		Host.Click("Quit");
		Host.Frame();
		Assert.True(Host.quit);
	}

	[Fact]
	public void MainCameraAudioBuildPlaysTheCamerasClip()
	{
		var camera = Clips(Make("Camera"), 1, "Intro", "MainCameraAudioBuild");
		Make("Builder").AddComponent<MainCameraAudioBuild>().Camera = camera;
		Host.Frame();
		Assert.True(camera.animation.IsPlaying("MainCameraAudioBuild"));
	}

	[Fact]
	public void MainMenuCameraDriftsAlongXAtFiveUnitsASecond()
	{
		var camera = At(Make("Camera"), 1, 2, 3);
		camera.AddComponent<MainMenuCameraTransition>();
		// 2 s at 5 units a second along x gives 1 + 10 = 11, with y and z unchanged.
		Host.Run(2);
		Near(11, 2, 3, camera.transform.position);
	}

	[Fact]
	public void MainMenuTimerDestroyRemovesTheTimer()
	{
		// The timer is found by name alone and has no component of its own.
		var timer = Make("TimerCounterDontDestroyNew");
		Make("Menu").AddComponent<MainMenuTimerDestroy>();
		Host.Frame();
		Assert.False(Alive(timer));
	}

	[Fact]
	public void OpeningCubeReplaysMoveDEachTimeItEnds()
	{
		// Move(D) lasts 1 s. The first frame puts x at 10 and shows only D. After 1.1 s the clip
		// has ended and replayed, x is 20 and DAudio has played twice.
		var cube = With<AudioSource>(Clips(Make("Cube"), 1, "Move(D)")).AddComponent<OpeningCubeAnimation>();
		GameObject w = cube.W = Make("W"), a = cube.A = Make("A"), s = cube.S = Make("S"), d = cube.D = Make("D", active: false);
		cube.DAudio = Clip("d");
		Host.Frame();
		Assert.Equal(10, cube.transform.position.x);
		Assert.True(d.active && !w.active && !a.active && !s.active);
		Host.Run(0.5f);
		Assert.Equal(10, cube.transform.position.x);
		Host.Run(0.6f);
		Assert.Equal(20, cube.transform.position.x);
		Assert.Equal(new[] { cube.DAudio, cube.DAudio }, cube.audio.played);
	}

	[Fact]
	public void TimerManagerActivatesAndRenamesTheTimer()
	{
		var timer = Make("Timer", active: false);
		Make("Manager").AddComponent<TimerManager>().timer = timer;
		Host.Frame();
		Assert.True(timer.active);
		Assert.Equal("TimerCounterDontDestroyNew", timer.name);
	}

	[Fact]
	public void TimerManagerLeavesItsTimerWhenOneIsRunning()
	{
		// An existing object with the renamed name stops the manager from activating or renaming
		// its own timer.
		Make("TimerCounterDontDestroyNew");
		var timer = Make("Timer", active: false);
		Make("Manager").AddComponent<TimerManager>().timer = timer;
		Host.Frame();
		Assert.False(timer.active);
		Assert.Equal("Timer", timer.name);
	}

	[Fact]
	public void MusicPersistReplacesTheOldMusicAndSurvivesLoads()
	{
		// Older objects share names with the persisted ones. After Level2 loads, only the two new
		// persisted objects survive, while the old ones and Other are gone.
		GameObject oldGame = Make("GameMusic"), oldMenu = Make("MenuMusic"), other = Make("Other");
		var game = With<GameMusicPersist>(Make("GameMusic"));
		var menu = With<MenuMusicPersist>(Make("MenuMusic"));
		Application.LoadLevel("Level2");
		Host.Frame();
		Assert.False(Alive(oldGame) || Alive(oldMenu) || Alive(other));
		Assert.True(Alive(game) && Alive(menu));
	}

	[Fact]
	public void TimeScaleStartsTheLevelAtNormalSpeed()
	{
		// Starting from 0 shows the component sets the scale to 1 rather than leaving the default.
		Time.timeScale = 0;
		Make("Clock").AddComponent<TimeScale>();
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
	}
}
