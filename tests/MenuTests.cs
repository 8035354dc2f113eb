/*
 * Each test writes a saved state, starts the host with Play.Run, feeds it commands such as "wait",
 * "tap" and "key", and checks either the text printed by each "show" or scene objects read
 * directly through Engine. Play.More continues the same run with the same PlayerPrefs file, so
 * checks between calls see live state. Tests run one at a time because they share Console output
 * and environment variables. Shows splits the output at each "> show", and Line picks the line
 * starting with a head such as "scene", "open" or "player".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The menus (launch, main menu, sign-in, themes, stages, options, back key, saving, leaderboard,
// language, menu animations) and the rules they rest on, played through the host's commands from
// a saved state. English texts unless a test asks for Korean.
public class MenuTests : PlayTests
{
	[Fact]
	public void Launch_LogoAnimatesThenMainMenuOpensAfter3_5Seconds()
	{
		// Empty prefs start from a fresh save; the logo frame is recorded at 1 s and must differ
		// 0.1 s later, which proves the logo is animating.
		Play.Run("", "wait 1");
		string frame = SpriteOf("Logo");
		Play.More("wait 0.1");
		Assert.NotEqual(frame, SpriteOf("Logo"));
		// At 3.4 s in total (1 + 0.1 + 2.3) the logo is still up, and at 3.6 s the main menu is,
		// so the switch falls between the two, around 3.5 s.
		Assert.Equal("scene Logo", Line(Play.More("wait 2.3", "show"), "scene"));
		string main = Play.More("wait 0.2", "show");
		Assert.Equal("scene Main", Line(main, "scene"));
		Assert.Contains("Sound mainsound volume 0.6", main);
	}

	[Fact]
	public void MainMenu_ReadsSavedProgressAndSettings_StartOpensThemes()
	{
		// s[0] is the main menu after 4 s and s[1] is the screen after the GameStart tap.
		string[] s = Shows(Play.Run("Stage=7 ClearStage=12 MuteBG=1 VibrationOnOff=1 MuteEffectSound=0 new=2 ReverseItem=5 DontMoveItem=4",
			"wait 4", "show", "tap GameStart", "show"));
		// The player line echoes the saved Stage, ClearStage, ReverseItem and DontMoveItem; the
		// theme field is empty because no theme has been chosen yet.
		Assert.Equal("player stage 7 cleared 12 theme  turn 0 reverse 5 stopwolf 4", Line(s[0], "player"));
		// MuteBG=1 and VibrationOnOff=1 read as off, and MuteEffectSound=0 reads as on.
		Assert.Equal("settings sound off vibration off effects on", Line(s[0], "settings"));
		Assert.Equal("scene Tema", Line(s[1], "scene"));
	}

	[Fact]
	public void GoogleSignIn_FromMainMenu()
	{
		Assert.Contains("Play Games: signed in", Play.Run("", "wait 4", "tap LoginToGoogle"));
	}

	[Fact]
	public void ThemeScreen_OpenThemeLoadsItsArt_LoadingWithItsBackground_ThenItsStages()
	{
		// ClearStage=25 unlocks theme 2, and the short 0.02 s wait catches the Loading scene
		// before it moves on to the stage list.
		string o = Play.Run("ClearStage=25", "wait 4", "tap GameStart", "wait 1", "tap Tema_2", "wait 0.02", "show");
		Assert.Equal("scene Loading", Line(Play.LastShow(o), "scene"));
		Assert.Equal("loading_tema_2", SpriteOf("LoadingMapBG"));
		Assert.Equal("Gr_B_F_1", ImagesManager.Instance.SpriteImageBasicFront[0].name);
		string s = Play.More("wait 1", "show");
		Assert.Equal("scene Stage", Line(s, "scene"));
		Assert.Equal("open Tema_2_Stage", Line(s, "open"));
	}

	// Under 20 cleared only theme 1 opens, from 20 theme 2, from 40 all three; a locked theme ignores a tap.
	[Theory]
	[InlineData(19, 1)]
	[InlineData(20, 2)]
	[InlineData(40, 3)]
	public void ThemesOpenByClearStage(int cleared, int open)
	{
		// Each theme gets a fresh run: with 20 cleared, Tema_1 and Tema_2 reach Loading while
		// Tema_3 stays on the Tema scene.
		for (int t = 1; t <= 3; t++)
		{
			string o = Play.Run("ClearStage=" + cleared, "wait 4", "tap GameStart", "wait 1", "tap Tema_" + t, "show");
			Assert.Equal(t <= open ? "scene Loading" : "scene Tema", Line(Play.LastShow(o), "scene"));
		}
	}

	[Fact]
	public void StageScreen_TapOpensPopup_CloseBackToThemes_StartLoadsGame()
	{
		// To(1, ...) walks from the logo to theme 1's stage screen; the four "show" commands fill
		// s[0] to s[3].
		string[] s = Shows(Play.Run("ClearStage=1", To(1, "tap 2", "show", "tap ClosePopup", "show", "tap BackTema", "show",
			"wait 1", "tap Tema_1", "wait 1", "tap 2", "tap StartStage", "show")));
		Assert.Equal("open Tema_1_Stage SelectStage", Line(s[0], "open"));
		Assert.Equal("label Stage2", Line(s[0], "label"));
		Assert.Equal("open Tema_1_Stage", Line(s[1], "open"));
		Assert.Equal("scene Tema", Line(s[2], "scene"));
		Assert.Equal("scene Tema_Game_1", Line(s[3], "scene"));
		Assert.StartsWith("player stage 2 ", Line(s[3], "player"));
	}

	// Stages up to ClearStage+1 can be tapped, the next one cannot.
	[Theory]
	[InlineData(0, 1, 1)]
	[InlineData(20, 2, 21)]
	public void StagesUpToClearStagePlusOneCanBeTapped(int cleared, int tema, int last)
	{
		// The tap on last + 1 must leave the list unchanged before the tap on last opens the
		// popup. For example, with 20 cleared in theme 2, tapping 22 does nothing and tapping 21
		// opens the popup.
		string[] s = Shows(Play.Run("ClearStage=" + cleared, To(tema, "tap " + (last + 1), "show", "tap " + last, "show")));
		Assert.Equal("open Tema_" + tema + "_Stage", Line(s[0], "open"));
		Assert.Equal("open Tema_" + tema + "_Stage SelectStage", Line(s[1], "open"));
		// The label counts within the theme: stage 21 in theme 2 gives 21 - (2 - 1) * 20 = 1, so
		// "Stage1".
		Assert.Equal("label Stage" + (last - (tema - 1) * 20), Line(s[1], "label"));
	}

	// The popup counts within the theme, and Start loads the game scene of the same theme.
	[Theory]
	[InlineData(1, 20, "Stage20", "Tema_Game_1")]
	[InlineData(2, 27, "Stage7", "Tema_Game_2")]
	[InlineData(2, 40, "Stage20", "Tema_Game_2")]
	[InlineData(3, 41, "Stage1", "Tema_Game_3")]
	public void StageLabelCountsWithinTheTheme_StartLoadsThatTheme(int tema, int stage, string label, string scene)
	{
		// ClearStage=59 opens every stage; stage 27 in theme 2 gives 27 - 20 = 7, so "Stage7".
		string[] s = Shows(Play.Run("ClearStage=59", To(tema, "tap " + stage, "show", "tap StartStage", "show")));
		Assert.Equal("label " + label, Line(s[0], "label"));
		Assert.Equal("scene " + scene, Line(s[1], "scene"));
	}

	[Fact]
	public void Options_MenuPanelsOpenAndClose_SwitchChangesSettingPictureAndSave_QuitEnds()
	{
		// The Option button toggles: the first tap opens the panel, and the second tap closes it,
		// leaving s[1] with an empty open line.
		string[] s = Shows(Play.Run("", "wait 4", "tap Option", "tap OnOffSound", "show", "tap Option", "show"));
		Assert.Equal("open OptionPanel", Line(s[0], "open"));
		Assert.Equal("settings sound off vibration on effects on", Line(s[0], "settings"));
		Assert.Equal("option_btn_off_2", Obj("OnOffSound").GetComponent<UISprite>().spriteName);
		// The switch is written to prefs at once, with off stored as 1.
		Assert.Equal("1", Play.Prefs("MuteBG"));
		Assert.Equal("open ", Line(s[1], "open"));
		// On the stage screen the panel opens through OptionOnOff, and QuitGame there ends the
		// application instead of changing scene.
		s = Shows(Play.More("tap GameStart", "wait 1", "tap Tema_1", "wait 1", "tap OptionOnOff", "show", "tap QuitGame"));
		Assert.Equal("open Tema_1_Stage OptionPanel", Line(s[0], "open"));
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void Options_InGameOpenAndClose_QuitGoesToStageList()
	{
		// In a game, OptionOn and OptionOff open and close the panel while WolfReady stays open,
		// and QuitGame returns to the Stage scene.
		string[] s = Shows(Play.Run("ClearStage=7", To(1, "tap 7", "tap StartStage", "wait 1",
			"tap OptionOn", "show", "tap OptionOff", "show", "tap OptionOn", "tap QuitGame", "show")));
		Assert.Equal("open WolfReady OptionPanel", Line(s[0], "open"));
		Assert.Equal("open WolfReady", Line(s[1], "open"));
		Assert.Equal("scene Stage", Line(s[2], "scene"));
	}

	// Off is saved as 1, on as 0 (vibration too); one tap turns a switch saved "off" on.
	[Fact]
	public void Switches_OneTapTurnsSavedOffOn_SavedValues()
	{
		string[] s = Shows(Play.Run("MuteBG=1 VibrationOnOff=1 MuteEffectSound=1", "wait 4", "tap Option", "show",
			"tap OnOffSound", "tap OnOffVibration", "tap OnOffEffect", "show"));
		Assert.Equal("settings sound off vibration off effects off", Line(s[0], "settings"));
		Assert.Equal("settings sound on vibration on effects on", Line(s[1], "settings"));
		// Turning each switch on writes 0; the second round of taps turns them off and writes 1.
		Assert.Equal("0 0 0", Saved("MuteBG", "VibrationOnOff", "MuteEffectSound"));
		s = Shows(Play.More("tap OnOffSound", "tap OnOffVibration", "tap OnOffEffect", "show"));
		Assert.Equal("settings sound off vibration off effects off", Line(s[0], "settings"));
		Assert.Equal("1 1 1", Saved("MuteBG", "VibrationOnOff", "MuteEffectSound"));
	}

	[Fact]
	public void BackKey_OnThemeScreen_NoClosesThePopup_YesQuits()
	{
		// Escape on the theme screen opens BackPopup, BackCancle closes it, and a second Escape
		// followed by BackScene quits.
		string[] s = Shows(Play.Run("", "wait 4", "tap GameStart", "wait 1", "key Escape", "show", "tap BackCancle", "show",
			"key Escape", "tap BackScene"));
		Assert.Equal("open ClearAni BackPopup", Line(s[0], "open"));
		Assert.Equal("open ClearAni", Line(s[1], "open"));
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void BackKey_OnStageScreen_ClosesOptionsFirst_ThenGoesToThemes()
	{
		// With options open, the first Escape only closes the panel and the scene stays Stage; the
		// second Escape leaves for the themes.
		string[] s = Shows(Play.Run("", To(1, "tap OptionOnOff", "key Escape", "show", "key Escape", "show")));
		Assert.Equal("scene Stage", Line(s[0], "scene"));
		Assert.Equal("open Tema_1_Stage", Line(s[0], "open"));
		Assert.Equal("scene Tema", Line(s[1], "scene"));
	}

	[Fact]
	public void BackKey_InGame_HoldsPlay_NoResumes_YesGoesToStageList()
	{
		// After "key C" the back popup is open and a tile tap leaves the turn at 0; once
		// BackCancle closes the popup, the same tap raises the turn to 1.
		string[] s = Shows(Play.Run("ClearStage=7", To(1, "tap 7", "tap StartStage", "wait 1", "key C", "tap tile 1", "show",
			"tap BackCancle", "wait 1", "tap tile 1", "show", "key Escape", "tap BackScene", "show")));
		Assert.Equal("open WolfReady BackPopUp", Line(s[0], "open"));
		Assert.Contains(" turn 0 ", Line(s[0], "player"));
		Assert.Equal("open WolfReady", Line(s[1], "open"));
		Assert.Contains(" turn 1 ", Line(s[1], "player"));
		Assert.Equal("scene Stage", Line(s[2], "scene"));
	}

	// The stage tapped is the progress in memory; settings are saved only on pause.
	[Fact]
	public void Saving_PauseSavesProgressItemsAndSettings_QuitSavesProgress()
	{
		Play.Run("ClearStage=5 Stage=3", To(1, "tap 6", "pause"));
		// No item or "new" keys were saved, yet the pause writes 2 for each, and the settings are
		// written as 0, meaning on.
		Assert.Equal("6 5 2 2 2 0 0 0", Saved("Stage", "ClearStage", "new", "ReverseItem", "DontMoveItem", "MuteBG", "VibrationOnOff", "MuteEffectSound"));
		// Without a pause, quitting still writes the stage last tapped, 4.
		Play.More("resume", "tap ClosePopup", "tap 4", "quit");
		Assert.Equal("4", Play.Prefs("Stage"));
	}

	[Fact]
	public void Leaderboard_SignsInPostsClearStageAndShowsTheBoard()
	{
		// The leaderboard button on the stage screen signs in and posts ClearStage, 12, before
		// showing the board.
		string o = Play.Run("ClearStage=12", To(1, "tap LeaderBoard"));
		Assert.Contains("Play Games: signed in", o);
		Assert.Contains("Play Games: score 12 posted to YOUR_LEADERBOARD_ID", o);
		Assert.Contains("Play Games: leaderboard YOUR_LEADERBOARD_ID: 1. you", o);
	}

	[Fact]
	public void Language_KoreanTextsWhenTheSystemIsKorean()
	{
		// Dispose in PlayTests restores LANG, so this Korean setting does not leak into later
		// tests.
		Environment.SetEnvironmentVariable("LANG", "ko_KR.UTF-8");
		string o = Play.Run("ClearStage=30", To(2, "tap 27", "show"));
		Assert.Equal("label 스테이지7", Line(Play.LastShow(o), "label"));
	}

	// The wolf past the right edge sends both back to their start.
	[Fact]
	public void MainMenu_SheepAndWolfRunAcrossAndStartOver()
	{
		Play.Run("", "wait 4");
		float sheep = X("Sheep"), wolf = X("Wolf");
		Play.More("wait 3");
		// Within 3 s both runners have moved more than 5 units to the right.
		Assert.True(X("Sheep") > sheep + 5 && X("Wolf") > wolf + 5);
		Play.More("wait 5");
		// By 8 s both have been reset, with the wolf placed further left than the sheep.
		Assert.InRange(X("Sheep"), -4f, -2f);
		Assert.InRange(X("Wolf"), -6f, -4f);
	}

	// The item popup's animation runs to its last picture and, after its half-second hold,
	// starts again (within 0.7 s, not held twice as long).
	[Fact]
	public void ItemAnimationLoops()
	{
		Play.Run("ClearStage=7", To(1, "tap 7", "tap StartStage", "wait 1", "tap ClickToReverseItem"));
		UISprite ani = Obj("ItemPopUp_Reverse").transform.Find("Ani").GetComponent<UISprite>();
		List<string> seen = new List<string>();
		// Forty samples 0.05 s apart cover 2 s, which is enough for at least one full loop.
		for (int i = 0; i < 40; i++) { Play.More("wait 0.05"); seen.Add(ani.spriteName); }
		int last = seen.IndexOf("item_reverse_4");
		Assert.True(last >= 0 && seen.IndexOf("item_reverse_1", last) > last, string.Join(" ", seen));
		// A gap of 10 to 14 samples (0.5 to 0.7 s) between the last frame and the first frame
		// shown again matches a single half-second hold.
		Assert.InRange(seen.IndexOf("item_reverse_1", last) - last, 10, 14);
	}

	/// <summary>
	/// Obj takes the last scene object with the name, so this reads the newest object's
	/// SpriteRenderer.
	/// </summary>
	static string SpriteOf(string name) { return Obj(name).GetComponent<SpriteRenderer>().sprite.name; }

	/// <summary>
	/// World-space x position, the axis along which the main menu runners move.
	/// </summary>
	static float X(string name) { return Obj(name).transform.position.x; }
}
