/*
 * Tests drive the example host through the same commands a console user types, then check object
 * state, texture names, the GUI record and printed lines. The constructor runs before each test:
 * it points the console at a fresh writer, clears the saved prefs and the static flags, and loads
 * the Story scene. Parallel runs are turned off because the scene list, prefs, GUI record, clock
 * and console are all static and shared, so two tests at once would overwrite each other's state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//this drives the scenes the example builds through its commands, each test from a fresh Story scene and cleared prefs
public class GameTests {
	/// <summary>
	/// Collects everything the host, stubs and scripts print during one test, including "error:"
	/// lines, for the Contains checks.
	/// </summary>
	private readonly StringWriter output = new StringWriter();

	public GameTests() {
		Console.SetOut(this.output);
		PlayerPrefs.saved.Clear();
		// Static script fields outlive a scene load and a test, so they are reset here, or one
		// test's skip or zoom would leak into the next.
		GameStarter.showStory = true;
		WeaponScript.aimPressed = false;
		Host.Load("Story");
	}

	private static void Run(params string[] commands) {
		foreach(string command in commands)
			Host.Run(command);
	}

	private static GameObject Object(string name) {
		// Unlike GameObject.Find, this also finds inactive objects. It throws when the name is
		// missing or used twice, which fails the test.
		return GameObject.objects.Single(obj => name == obj.name);
	}

	private static string Texture(string name) {
		return ((GUITexture)Object(name).GetComponent(typeof(GUITexture))).texture.name;
	}

	private static AudioSource Audio(string name) {
		return (AudioSource)Object(name).GetComponent(typeof(AudioSource));
	}

	private static float Alpha(string drawing) {
		// Takes the one drawing of this frame that starts with the prefix and parses the number
		// after "alpha ", so "texture fade alpha 0.45" gives 0.45. It throws if zero or several
		// drawings match.
		return float.Parse(GUI.drawn.Single(drawn => drawn.StartsWith(drawing)).Split("alpha ")[1]);
	}

	private static bool Drawn(string drawing) {
		return GUI.drawn.Any(drawn => drawn.StartsWith(drawing));
	}

	[Fact]
	public void StoryFadesMovesTheCameraAfterEachFadeInThenShowsTheControls() {
		// Each second is 50 frames of 0.02, so this runs 200 frames.
		Run("wait 4");
		float fadedOut = Alpha("texture fade");
		Run("wait 2");
		Assert.True(Alpha("texture fade") > fadedOut);
		// After 6 seconds the camera is still at its start; it moves only after 8, once the fade
		// has come back in.
		Assert.Equal(new Vector3(0, 1, -10), Object("Camera").transform.position);
		Run("wait 2");
		Assert.Equal(new Vector3(10, 1, -10), Object("Camera").transform.position);
		Assert.False(Object("Play").activeSelf);
		// The three positions are used by now, so the next change hands the controls over and the
		// fade texture stops being drawn.
		Run("wait 20");
		Assert.Equal(new Vector3(30, 1, -10), Object("Camera").transform.position);
		Assert.True(Object("Play").activeSelf && Object("Music").activeSelf);
		Assert.False(Drawn("texture fade"));
	}

	[Fact]
	public void SkipHidesItselfSilencesTheTextsAndHandsTheControlsOver() {
		// The pref is set before the reload so that Awake and Start in the new scene read it.
		PlayerPrefs.SetInt("Music", 1);
		Host.Load("Story");
		Assert.True(Audio("Text_1").enabled);
		Run("click Skip", "wait 0.1");
		Assert.False(Object("Skip").activeSelf);
		Assert.False(Audio("Text_1").enabled);
		Assert.Equal(0, Audio("Text_1").volume);
		Assert.True(Object("Play").activeSelf);
		Assert.False(Drawn("texture fade"));

		// With the story off, a fresh load shows the menu controls at once and keeps Skip hidden.
		GameStarter.showStory = false;
		Host.Load("Story");
		Assert.True(Object("Rate").activeSelf);
		Assert.False(Object("Skip").activeSelf);
	}

	[Fact]
	public void MenuButtonsSwapImagesOpenTheStoreAndPlayLoadsLevelSelection() {
		PlayerPrefs.SetInt("CurrentMap", 3);
		Host.Load("Story");
		// Loading Story puts CurrentMap back to 1, whatever was saved.
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentMap"));
		Run("click Skip", "send Play OnMouseEnter");
		Assert.Equal("play_selected", Texture("Play"));
		Run("send Play OnMouseExit", "click More", "click Rate");
		Assert.Equal("play", Texture("Play"));
		Assert.Contains("URL opened: https://play.google.com/store/apps/developer?id=Example+Studio", this.output.ToString());
		Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.shooter", this.output.ToString());
		// Loading the next level happens at the end of this command, so "level loaded" is in the
		// output before the command returns.
		Run("click Play");
		Assert.Contains("level loaded: LevelSelection", this.output.ToString());
	}

	[Fact]
	public void MusicAndSoundTogglesFlipImageSavedValueAndMusicPlayer() {
		Run("click Skip", "click Music", "click Sound");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("music_on", Texture("Music"));
		Assert.True(Object("MusicPlayer").activeSelf);
		Run("click Music");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal("music_off", Texture("Music"));
		Assert.False(Object("MusicPlayer").activeSelf);
	}

	[Fact]
	public void StorySoundFollowsMusicEveryFrameAndSoundManagerFollowsSound() {
		Run("pref Music 1", "wait 0.1");
		Assert.True(Object("MusicPlayer").activeSelf);
		Run("pref Sound 1", "send SoundController SoundManager");
		Assert.True(Audio("Text_2").enabled);
		Run("pref Music 0", "wait 0.1");
		Assert.False(Object("MusicPlayer").activeSelf);
		Assert.False(Audio("Text_2").enabled);
		Assert.Equal(0, Audio("Text_2").volume);
		Run("send SoundController SoundManager");
		Assert.True(Audio("Text_2").enabled);
		Run("pref Sound 0", "send SoundController SoundManager");
		Assert.False(Audio("Text_2").enabled);
	}

	[Fact]
	public void LevelSelectionShowsTheAdAndCurrentMapThenPlaysOrGoesBack() {
		PlayerPrefs.SetInt("CurrentMap", 2);
		Host.Load("LevelSelection");
		Assert.Contains("ad shown", this.output.ToString());
		// Only the preview matching CurrentMap is active after the load.
		Assert.True(Object("Map_2_Preview").activeSelf);
		Assert.False(Object("Map_1_Preview").activeSelf || Object("Loading").activeSelf);
		Run("click Play");
		Assert.Contains("ad hidden", this.output.ToString());
		Assert.Contains("level loaded: Map_2", this.output.ToString());

		// An out-of-range map number falls back to map 1 and is saved as 1.
		PlayerPrefs.SetInt("CurrentMap", 7);
		Host.Load("LevelSelection");
		Assert.True(Object("Map_1_Preview").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentMap"));
		Run("click Back");
		Assert.Contains("level loaded: Story", this.output.ToString());
		Assert.True(Object("Play").activeSelf);
	}

	[Fact]
	public void MapSelectionChoosesUnlockedMapsAndShowsComingSoonForLockedOnes() {
		PlayerPrefs.SetInt("Music", 1);
		// The pref command goes through Host.Run, the same path a typed line takes.
		Run("pref Map_2_Available 1");
		Host.Load("LevelSelection");
		Assert.True(Object("MenuMusic").activeSelf);
		Assert.False(Object("Map_2_Lock").activeSelf);
		Assert.True(Object("Map_3_Lock").activeSelf);
		Assert.Equal("map_1_details", Texture("InstructionDetails"));
		Run("click Map_2");
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentMap"));
		Assert.Equal("map_2_details", Texture("InstructionDetails"));
		Assert.Equal("map_2_chosen", Texture("Map_2"));
		Assert.True(Object("Play").activeSelf);
		Run("click Map_3");
		Assert.Equal("coming_soon", Texture("InstructionDetails"));
		Assert.False(Object("Play").activeSelf);
		// Choosing a locked map shows "coming soon" and hides Play, but leaves the last valid
		// choice saved.
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentMap"));
	}

	[Fact]
	public void Map1StaysChosenWhileMaps2And3AreLocked() {
		Host.Load("LevelSelection");
		Run("click Map_3", "click Map_1");
		Assert.Equal("map_1_details", Texture("InstructionDetails"));
		Assert.Equal("map_1_chosen", Texture("Map_1"));
		Assert.True(Object("Play").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentMap"));
	}

	[Fact]
	public void ZoomButtonsFlipAimAndTheirImages() {
		Host.Load("Map_1");
		// A touch runs two frames, Began then Ended, at the centre of the button.
		Run("touch ZoomTouch");
		Assert.True(WeaponScript.aimPressed);
		Assert.Equal("zoom_off", Texture("ZoomTouch"));
		Run("click ZoomButton");
		Assert.False(WeaponScript.aimPressed);
		Assert.Equal("zoom_off", Texture("ZoomButton"));
		// Plain send uses RequireReceiver, so a missing method would print a "has no receiver"
		// line instead.
		Run("send ZoomButton InitializeZoomController");
		Assert.Contains("initialized", this.output.ToString());
		Assert.Equal("zoom_on", Texture("ZoomButton"));
	}

	[Fact]
	public void GameSoundMutesGunsEnemiesAndMedicinesOnlyWithSoundOff() {
		Host.Load("Map_1");
		// With no Sound pref, which reads as 0, the sound manager disables every gun, enemy and
		// medicine audio source on load.
		Assert.False(Audio("Gun_1").enabled || Audio("Enemy_2").enabled || Audio("Medicine_1").enabled);
		PlayerPrefs.SetInt("Sound", 1);
		Host.Load("Map_1");
		Assert.True(Audio("Gun_1").enabled && Audio("Enemy_2").enabled && Audio("Medicine_1").enabled);
	}

	[Fact]
	public void PauseOpensTheMenuAndResumeOrQuitCloseIt() {
		Host.Load("Map_1");
		Assert.True(Screen.lockCursor);
		Run("press Pause");
		Assert.True(Drawn("box \"Mainmenu\"") && Drawn("button \"RESUME\"") && Drawn("button \"QUIT\""));
		Assert.False(Screen.lockCursor);
		Run("press RESUME");
		Assert.Contains("clip played: menu_click", this.output.ToString());
		Assert.True(Drawn("button \"Pause\"") && Screen.lockCursor);
		Run("press Pause", "press QUIT");
		Assert.True(Drawn("button \"Pause\""));
		Assert.False(Drawn("box"));

		((GameUI)Object("GameUI").GetComponent(typeof(GameUI))).skin = null;
		Run("press Pause");
		Assert.True(Drawn("box \"Mainmenu\"") && Drawn("button \"RESUME\""));
		Assert.DoesNotContain("error:", this.output.ToString());
	}

	[Fact]
	public void MessageIsCentredAndFadesInThenOut() {
		Host.Load("Map_1");
		// The message lasts one second; after 0.5 seconds, which is 25 frames, it is still fading
		// in.
		Run("message 1 Enemies ahead", "wait 0.5");
		float fadingIn = Alpha("label \"Enemies ahead\" MiddleCenter");
		Run("wait 0.4");
		float shown = Alpha("label \"Enemies ahead\"");
		Assert.True(shown > fadingIn);
		Run("wait 1");
		Assert.True(Alpha("label \"Enemies ahead\"") < shown);

		((LabelText)Object("GameUI").GetComponent(typeof(LabelText))).skin = null;
		Run("message 1 Skinless", "wait 0.5");
		Assert.True(Drawn("label \"Skinless\""));
		Assert.DoesNotContain("error:", this.output.ToString());
	}

	[Fact]
	public void EnemyTurnsTowardItsTargetUntilStopLooking() {
		Host.Load("Map_1");
		Run("wait 1");
		Quaternion turned = Object("Enemy_1").transform.rotation;
		// The player is at +x from the enemy, so a full turn would be 90 degrees about y, with a y
		// of about 0.71. After one second of the slerp the turn is only partway, so y lies between
		// 0.3 and 0.7.
		Assert.InRange(turned.y, 0.3f, 0.7f);
		Run("send Enemy_1 StopLooking", "wait 1");
		Assert.Contains("Stopped", this.output.ToString());
		// After StopLooking, Update no longer turns the enemy, so a second of frames leaves the
		// rotation exactly as it was.
		Assert.Equal(turned, Object("Enemy_1").transform.rotation);
	}
}
