/*
 * Checks the dialog, pause, game-over, menu, animation and background scripts by building each
 * one's scene from bare objects, playing half-second or single-touch frames, and asserting on
 * recorded state: text, animator integers, time scale, active flags, the level or URL asked of
 * Application, texture offsets and the log. Buttons are colliders found by the point-only raycast,
 * and the camera maps touches to world points unchanged. A theory sends each row's script type
 * through the same steps: the script is added by type through reflection and driven through
 * dynamic calls.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class ScreenTests : SceneTest {

	// A button as the menu scenes hold it: a named 4 by 4 collider at (x, 0).
	static void Button (string name, float x) {
		Collider2D button = With<Collider2D>(name);
		// The box reaches 2 each way from its centre, so a touch hits a button only within 2 of
		// its x, and buttons 10 apart never overlap.
		button.size = new Vector2(4, 4);
		button.transform.position = new Vector3(x, 0, 0);
	}

	[Theory]
	[InlineData(typeof(UIDialogIntro), 2, "scrollieTwo")]
	[InlineData(typeof(UIDialogTwo), 2, "scrollieThree")]
	[InlineData(typeof(UIDialogThree), 1, "scrollieFive")]
	[InlineData(typeof(UIDialogBoss), 5, "scrollieFour")]
	[InlineData(typeof(UIDialogFinal), 1, "tutorial4")]
	[InlineData(typeof(UIDialog), 2, "DidIChange")]
	public void DialogShowsALineATapAndMovesOnAtTheFifth (Type script, int stateAfterTwoTaps, string level) {
		// The name must show up in the first line, so it is saved before the script is added and
		// run.
		PlayerPrefs.SetString("charName", "Robin");
		Text text = With<Text>("DialogText");
		Animator animator = With<Animator>("Character");
		// dynamic lets the same OnClick calls reach whichever dialog type the row names.
		dynamic dialog = Add(animator.gameObject, script);
		// Two frames run Start and then two rounds of Update before the first line is read.
		Frames(2);
		string first = text.text;
		Assert.Contains("Robin", first);
		dialog.OnClick();
		dialog.OnClick();
		Frames(2);
		Assert.NotEqual(first, text.text);
		Assert.Equal(stateAfterTwoTaps, animator.GetInteger("changeState"));
		Assert.Null(Application.loadedLevelName);
		// Three more taps make five in all, and the row's level must be asked for by the end of
		// the next frame.
		dialog.OnClick();
		dialog.OnClick();
		dialog.OnClick();
		Frames(1);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(PressPause), "scrollie")]
	[InlineData(typeof(PressPauseStory), "talkieOne")]
	public void PauseStopsTimeAndThePlayerAndItsMenuResumesRestartsOrGoesHome (Type script, string restart) {
		// Camera.main finds the camera by this tag.
		With<Camera>("Camera", "MainCamera");
		string[] buttons = { "PauseButton", "ResumeGame", "Restart", "ReturnHome" };
		for (int button = 0; button < buttons.Length; button++) {
			// Buttons sit at x = 0, 10, 20 and 30, so a touch at (10, 0) hits only ResumeGame.
			Button(buttons[button], button * 10);
		}
		Rigidbody2D player = With<Rigidbody2D>("Player");
		player.velocity = new Vector2(8, 0);
		GameObject menu = Program.Make("PauseMenu", "Untagged");
		dynamic pause = Add(Program.Make("Pause", "Untagged"), script);
		pause.floppy = player.gameObject;
		pause.pausemenu = menu;
		Frames(1);
		Assert.False(menu.activeSelf);
		// A touch frame ending on the pause button must stop time and show the menu.
		Touch(0, 0, TouchPhase.Ended);
		Assert.Equal(0, Time.timeScale);
		Assert.True(menu.activeSelf);
		// With timeScale 0, Time.time does not grow and the player's velocity must stay as it was
		// set.
		Frames(2);
		Assert.Equal(8, player.velocity.x);
		// Resume must bring the scale back to 1 and hide the menu, and one frame later the player
		// must be stopped.
		Touch(10, 0, TouchPhase.Ended);
		Assert.Equal(1, Time.timeScale);
		Assert.False(menu.activeSelf);
		Frames(1);
		Assert.Equal(Vector2.zero, player.velocity);
		// Each later choice is reached by pausing first, and restart and home must also set the
		// scale back to 1.
		Touch(0, 0, TouchPhase.Ended);
		Touch(20, 0, TouchPhase.Ended);
		Assert.Equal(restart, Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Touch(0, 0, TouchPhase.Ended);
		Touch(30, 0, TouchPhase.Ended);
		Assert.Equal("tutorial4", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		// Engine.Call writes a script's exception to the log instead of failing the test, so the
		// log is checked for one.
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Theory]
	[InlineData(typeof(GameoverButtonPressed), "scrollie")]
	[InlineData(typeof(GameoverButtonPressedStory), "talkieOne")]
	public void GameOverMenuRestartsOrGoesHomeAndIgnoresATouchOnNoButton (Type script, string restart) {
		With<Camera>("Camera", "MainCamera");
		Button("Restart", 0);
		Button("Home", 10);
		Add(Program.Make("Menu", "Untagged"), script);
		Frames(1);
		// x = 50 is more than 2 from both buttons, so the raycast hits nothing and no level may be
		// asked for.
		Touch(50, 0, TouchPhase.Ended);
		Assert.Null(Application.loadedLevelName);
		Touch(0, 0, TouchPhase.Ended);
		Assert.Equal(restart, Application.loadedLevelName);
		Touch(10, 0, TouchPhase.Ended);
		Assert.Equal("tutorial4", Application.loadedLevelName);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void SceneAndAppButtonsAskForWhatTheyAreGiven () {
		// Each button script is called directly, without frames, and checked by what Application
		// recorded.
		With<ChangeScene>().ChangeToScene(2);
		Assert.Equal(2, Application.loadedLevel);
		With<changeScene>().ChangeToScene(3);
		Assert.Equal(3, Application.loadedLevel);
		// Program.TitleScreen builds the tagged objects that AllInOne's Awake looks up, and that
		// Awake runs as soon as the script is added.
		Program.TitleScreen().LoadScene("StoryMenu");
		Assert.Equal("StoryMenu", Application.loadedLevelName);
		With<changeWeb>().changeToWeb("http://localhost/");
		Assert.Equal("http://localhost/", Application.openedURL);
		With<exitScenes>().exitScene();
		Assert.True(Application.quit);
	}

	[Theory]
	[InlineData(1, "DidIChange")]
	[InlineData(3, "StoryMenu")]
	[InlineData(2, null)]
	public void ChangeLevelButtonMovesOnFromLevelsOneAndThreeOnly (int level, string next) {
		Application.loadedLevel = level;
		With<LevelChanger_GUI>();
		// Mouse at (450, 255), the screen centre (400, 240) plus (50, 15); with mouseButtonUp set,
		// GUI.Button is true there for this one frame if the rect holds the point.
		Input.mousePosition = new Vector3(Screen.width / 2 + 50, Screen.height / 2 + 15, 0);
		Input.mouseButtonUp = true;
		Frames(1);
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void ImageTurnsRedOrBlue () {
		Image image = With<Image>();
		ChangeImageColor changer = image.gameObject.AddComponent<ChangeImageColor>();
		Frames(1);
		changer.Red();
		Assert.Equal(Color.red, image.color);
		changer.Blue();
		Assert.Equal(Color.blue, image.color);
	}

	[Fact]
	public void DonaldStatesSetTheirChangeState () {
		Animator animator = With<Animator>();
		DonaldStates states = animator.gameObject.AddComponent<DonaldStates>();
		Frames(1);
		// Each state is called in turn and must leave its own value; starting with 1 means the
		// animator's default of 0 can't pass.
		foreach ((Action state, int value) in new (Action, int)[] { (states.IdleState, 1), (states.TalkingState, 0), (states.AngryState, 3), (states.LowState, 4), (states.ShockedState, 5) }) {
			state();
			Assert.Equal(value, animator.GetInteger("changeState"));
		}
	}

	[Fact]
	public void AnimationAttemptStepsChangeStateAClick () {
		Animator animator = With<Animator>();
		AnimationAttempt attempt = animator.gameObject.AddComponent<AnimationAttempt>();
		// Each click must raise changeState by one, read a frame later, from 0 up to 4.
		for (int state = 0; state <= 4; state++) {
			Frames(1);
			Assert.Equal(state, animator.GetInteger("changeState"));
			attempt.OnClick();
		}
	}

	[Theory]
	[InlineData(typeof(ScrollScript), 0, 1)]
	[InlineData(typeof(ScrollScriptthree), 0, 1)]
	[InlineData(typeof(ScrollScripttwo), 0, 1)]
	[InlineData(typeof(ScrollingBG), 1, 0)]
	[InlineData(typeof(Parallax_Basic), 1, 1)]
	public void BackgroundScrollsByTimeTimesSpeed (Type script, float x, float y) {
		Renderer renderer = With<Renderer>("Background");
		MonoBehaviour background = Add(renderer.gameObject, script);
		// The ?. skips the set for a script type with no public field named speed.
		script.GetField("speed")?.SetValue(background, 0.1f);
		Frames(4);
		// Four half-second frames make Time.time 2, so the offset is 2 × 0.1 = 0.2 on each axis
		// the row marks with 1.
		Assert.Equal(new Vector2(x * 0.2f, y * 0.2f), renderer.material.mainTextureOffset);
	}

	[Fact]
	public void MyFirstScriptLogsItsTitleAtStartThenEachFrame () {
		With<MyFirstScript>();
		Frames(2);
		// The first log line is left out; then comes Start's line, then each frame's count and
		// time: frame 1 at 0.5 s, frame 2 at 1 s.
		string[] lines = log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(new[] { "Inside start().", "Frame Count: 1Time: 0.5", "Frame Count: 2Time: 1" }, lines[1..]);
	}
}
