using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The wolf, items, tutorials, theme unlocks and the rules they rest on, played through the host's
// commands from a saved state. English texts.
public class WolfItemTests : PlayTests
{
	public override void Dispose()
	{
		base.Dispose();
		Advertisement.NextResult = ShowResult.Finished;
	}

	// The sheep walks 1 2 6 11 16 (the wolf appears on 0, the stage-5 popup asks for two
	// Next taps), then 12 7 6; the wolf follows 0 -> 1 -> 2 -> 6 and lands on the sheep. Each move
	// fills the gauge 0.01 a tenth of a second, so by half a second it has risen no more than 0.1.
	[Fact]
	public void Wolf_GaugeFills_AppearsOnStartAfterFifthMove_FollowsThePath_CatchesTheSheep()
	{
		Play.Run("Stage=5 ClearStage=4", Game(1, 5));
		float fill = Fill();
		Assert.Equal(0f, fill);
		foreach (int t in new[] { 1, 2, 6, 11 })
		{
			Play.More("tap tile " + t, "wait 0.5");
			Assert.InRange(Fill() - fill, 0.01f, 0.1f);
			string s = Play.More("wait 1", "show");
			Assert.True(Fill() > fill, "gauge after tile " + t + ": " + Fill());
			fill = Fill();
			Assert.DoesNotContain("W", Rows(s));
			Assert.DoesNotContain("Vibrate", s);
		}
		string five = Play.More(Move(16).Append("show").ToArray());
		Assert.Contains("Vibrate", five);
		Assert.Contains(" WolfReadyOK", Line(five, "open"));
		Assert.Equal(0, Wolf(five));
		Play.More("tap ToturialNextPhrases", "tap ToturialNextPhrases", "wait 1");
		Assert.Equal(1, Wolf(Play.More(Move(12).Append("show").ToArray())));
		Assert.Equal(2, Wolf(Play.More(Move(7).Append("show").ToArray())));
		string caught = Play.More(Move(6).Append("show").ToArray());
		Assert.Equal("open ReStart_CatchWolf", Line(caught, "open"));
	}

	// The wolf appearing off screen (on 0 with the camera on 8) shows the warning; it goes once the
	// wolf's next tile (1) is in view. Skip on the stage-5 popup lets the sheep go on.
	[Fact]
	public void Wolf_OffScreen_WarningShows_GoesWhenItComesIntoView()
	{
		string[] s = Shows(Play.Run("Stage=5 ClearStage=4", Game(1, 5).Concat(Move(1, 2, 3, 4)).Concat(new[] { "tap SkipButtonSelect", "wait 1" })
			.Concat(Move(8)).Append("show").Concat(Move(7)).Append("show").ToArray()));
		Assert.Equal("open WolfReady WolfReadyOK Warning", Line(s[0], "open"));
		Assert.Equal(0, Wolf(s[0]));
		Assert.Equal("open WolfReady WolfReadyOK", Line(s[1], "open"));
		Assert.Equal(1, Wolf(s[1]));
	}

	// After the stop-wolf item the wolf stays on the start tile for one move, then moves on.
	[Fact]
	public void StopWolfItem_WolfSkipsExactlyOneMove_CountShownAndSaved()
	{
		string s = WolfOut("tap ClickToDontMoveItem", "tap UseItem", "wait 0.5", "show");
		Assert.Contains(" stopwolf 1", Line(s, "player"));
		Assert.Equal("label 2|label 1", Labels(s));
		Assert.Equal("1", Play.Prefs("DontMoveItem"));
		Assert.True(StopMark());
		Assert.Equal(0, Wolf(Play.More(Move(33).Append("show").ToArray())));
		Assert.Equal(5, Wolf(Play.More(Move(37).Append("show").ToArray())));
		Assert.False(StopMark());
		Assert.Equal(11, Wolf(Play.More(Move(42).Append("show").ToArray())));
	}

	// On tile 5 the item raises every neighbour, fenced or not (1, 6, 10, 11); the tapped
	// fence 6 turns walkable and can be reached, 10 stays fenced.
	[Fact]
	public void ReverseItem_RaisesTilesAroundTheSheep_TurnsTheTappedOne_CountShownAndSaved()
	{
		string o = Play.Run("Stage=7 ClearStage=6", Game(1, 7).Concat(Move(5)).Concat(new[] { "show",
			"tap ClickToReverseItem", "tap UseItem", "wait 0.5", "show", "tap tile 6", "wait 1.5", "show" }).ToArray());
		string[] s = Shows(o);
		Assert.Equal("###^", Marks(s[0], 1, 6, 10, 11));
		Assert.Equal("^^^^", Marks(s[1], 1, 6, 10, 11));
		Assert.Contains(" reverse 1 ", Line(s[1], "player"));
		Assert.Equal("label 1|label 2", Labels(s[1]));
		Assert.Equal("1", Play.Prefs("ReverseItem"));
		Assert.Equal("^#", Marks(s[2], 6, 10));
		Assert.Contains(" turn 2 ", Line(Play.More(Move(6).Append("show").ToArray()), "player"));
	}

	// One rewarded ad from the stop-wolf popup gives one item and locks
	// its ad button for a second; the reverse popup's ad gives one reverse item.
	[Fact]
	public void RewardedAd_GivesOneItem_AdButtonTakesNoTapForASecond()
	{
		string o = WolfOut("tap ClickToDontMoveItem", "tap UseAdMob", "wait 0.1", "show", "tap UseAdMob", "wait 0.1", "show");
		string[] s = Shows(o);
		Assert.Equal(1, Ads(o));
		Assert.Contains(" reverse 2 stopwolf 3", Line(s[0], "player"));
		Assert.Equal("label 2|label 3", Labels(s[0]));
		Assert.Contains(" stopwolf 3", Line(s[1], "player"));
		Assert.Equal("3", Play.Prefs("DontMoveItem"));
		o = Play.More("wait 1", "tap UseAdMob", "tap ExitPop", "tap ClickToReverseItem", "tap UseAdMob", "wait 0.1", "show");
		Assert.Equal(2, Ads(o));
		Assert.Contains(" reverse 3 stopwolf 4", Line(o, "player"));
		Assert.Equal("4 3", Play.Prefs("DontMoveItem") + " " + Play.Prefs("ReverseItem"));
	}

	[Fact]
	public void RewardedAd_Skipped_GivesNothing()
	{
		Advertisement.NextResult = ShowResult.Skipped;
		string o = Play.Run("Stage=7 ClearStage=6", Game(1, 7).Concat(new[] { "tap ClickToReverseItem", "tap UseAdMob", "wait 0.1", "show" }).ToArray());
		Assert.Contains("Unity Ads: ad skipped", o);
		Assert.Contains(" reverse 2 stopwolf 2", Line(Play.LastShow(o), "player"));
		Assert.Null(Play.Prefs("ReverseItem"));
	}

	// Stage 1's hint, a text on each Next, then the finger with the reachable tiles raised;
	// Skip closes the tutorial and the finger.
	[Fact]
	public void Tutorial_Stage1_HintThenStepTextsOnEachNext_Finger_Skip()
	{
		string[] s = Shows(Play.Run("Stage=1 ClearStage=0", Game(1, 1).Concat(new[] { "show", "tap ToturialNextPhrases", "show",
			"tap ToturialNextPhrases", "wait 1", "show", "tap SkipButtonSelect", "show" }).ToArray()));
		Assert.Equal("open Stage1", Line(s[0], "open"));
		Assert.Equal("label Help Send the lost Sheep home.", Line(s[0], "label"));
		Assert.DoesNotContain("^", Rows(s[0]));
		Assert.Equal("label You can’t move to the mud tiles\\nthat have fences :(", Line(s[1], "label"));
		Assert.Equal("open Stage1 Fingers", Line(s[2], "open"));
		Assert.Equal("label Available tiles will rise.\\nShall we move now?", Line(s[2], "label"));
		Assert.Equal("#^@", Marks(s[2], 2, 3, 4));
		Assert.Equal("open ", Line(s[3], "open"));
	}

	// Stage 1's way home passes tile 2: there the finger closes and the next two step texts show;
	// the third Next closes the tutorial, and the clear shows with no finger.
	[Fact]
	public void Tutorial_Stage1_StepsAtTile2_ThenClearWithoutFinger()
	{
		string[] s = Shows(Play.Run("Stage=1 ClearStage=0", Game(1, 1, "tap ToturialNextPhrases", "tap ToturialNextPhrases", "wait 1")
			.Concat(Move(3, 2)).Concat(new[] { "show", "tap ToturialNextPhrases", "show", "tap ToturialNextPhrases", "wait 1", "show" })
			.Concat(Move(1, 5)).Append("show").ToArray()));
		Assert.Equal("open Stage1", Line(s[0], "open"));
		Assert.Equal("label When the sheep moves to a new tile,\\nthe adjacent tiles in the direction of\\nthe arrow are reversed.", Line(s[0], "label"));
		Assert.Equal("label Now find the tiles you can go on,\\nand send the sheep back home", Line(s[1], "label"));
		Assert.Equal("open ", Line(s[2], "open"));
		Assert.Equal("open Clear Clear_Next", Line(s[3], "open"));
		Assert.Equal("label Stage 1\\nClear!!", Line(s[3], "label"));
	}

	// Skip at the very start lets the sheep move without the steps.
	[Fact]
	public void Tutorial_SkipAtTheStart_TheSheepCanMove()
	{
		string[] s = Shows(Play.Run("Stage=2 ClearStage=1", Game(1, 2).Concat(new[] { "show", "tap SkipButtonSelect", "wait 1", "show" })
			.Concat(Move(5)).Append("show").ToArray()));
		Assert.DoesNotContain("^", Rows(s[0]));
		Assert.Equal("open ", Line(s[1], "open"));
		Assert.Equal("^^", Marks(s[1], 1, 5));
		Assert.Contains(" turn 1 ", Line(s[2], "player"));
	}

	// Stage 2's first Next zooms the camera out and back; only then does the Next button come back.
	[Fact]
	public void Tutorial_Stage2_ZoomsOutAndBack_ThenNextShows()
	{
		Play.Run("Stage=2 ClearStage=1", Game(1, 2));
		float size = Camera.main.orthographicSize;
		Play.More("tap ToturialNextPhrases", "wait 1");
		Assert.True(Camera.main.orthographicSize > size + 0.5f, "zoomed to " + Camera.main.orthographicSize);
		Assert.Contains("nothing named ToturialNextPhrases", Play.More("tap ToturialNextPhrases"));
		Play.More("wait 2.5");
		Assert.Equal(size, Camera.main.orthographicSize);
		string o = Play.More("tap ToturialNextPhrases", "show");
		Assert.Equal("label Now find the tiles you can go on,\\nand send the sheep back home", Line(Play.LastShow(o), "label"));
	}

	// Stage 3: the finger at the start; on tile 4 the step text with Next and Skip; the second
	// Next hides both for a moment; the third closes the tutorial.
	[Fact]
	public void Tutorial_Stage3_StepAtTile4()
	{
		string[] s = Shows(Play.Run("Stage=3 ClearStage=2", Game(1, 3).Append("show").Concat(Move(1, 2, 3, 4))
			.Concat(new[] { "show", "tap ToturialNextPhrases", "show", "wait 1.5", "show", "tap ToturialNextPhrases", "wait 1", "show" }).ToArray()));
		Assert.Equal("open Stage3 Fingers", Line(s[0], "open"));
		Assert.Equal("open Stage3 ToturialNextPhrases SkipButtonSelect", Line(s[1], "open"));
		Assert.Equal("label This tile will reverse\\nall tiles in the direction of the arrow.", Line(s[1], "label"));
		Assert.Equal("open Stage3", Line(s[2], "open"));
		Assert.Equal("label Now find the tiles you can go on,\\nand send the sheep back home", Line(s[2], "label"));
		Assert.Equal("open Stage3 ToturialNextPhrases SkipButtonSelect", Line(s[3], "open"));
		Assert.Equal("open ", Line(s[4], "open"));
	}

	// Stage 5's two rounds (on tile 4, then when the wolf comes) and the end notice on its clear.
	[Fact]
	public void Tutorial_Stage5_TwoRounds_EndNoticeOnClear()
	{
		string[] s = Shows(Play.Run("Stage=5 ClearStage=4", Game(1, 5).Concat(Move(1, 2, 3, 4)).Concat(new[] { "show",
			"tap ToturialNextPhrases", "tap ToturialNextPhrases", "wait 1" }).Concat(Move(8)).Concat(new[] { "show",
			"tap ToturialNextPhrases", "wait 1" }).Concat(Move(7, 6, 11, 15)).Append("show").ToArray()));
		Assert.Equal("label When all the lights in the wolf\\nalarm turns on, a wolf appears.", Line(s[0], "label"));
		Assert.Equal("label Please send the sheep home\\nbefore the wolf follows!", Line(s[1], "label"));
		Assert.Equal("open Clear Clear_Next ToturialEnd", Line(s[2], "open"));
	}

	// After the theme's last stage, Next goes to the theme screen,
	// the unlock plays (the new theme stays shut meanwhile), then the new theme opens; stage 20
	// gives one of each item, stage 40 two.
	[Theory]
	[InlineData(20, 1)]
	[InlineData(40, 2)]
	public void ThemeUnlock_AfterLastStageOfTheme_UnlockPlaysThenNewThemeOpens_BonusItems(int stage, int bonus)
	{
		int tema = stage / 20;
		string next = "Tema_" + (tema + 1);
		string[] s = Shows(Play.Run("Stage=" + stage + " ClearStage=" + (stage - 1) + " new=2 ReverseItem=1 DontMoveItem=3",
			Game(tema, stage).Concat(Move(Path[tema])).Concat(new[] { "tap NextStage", "wait 1", "show", "tap " + next, "show",
			"wait 3", "tap " + next, "show" }).ToArray()));
		Assert.Equal("open ChangeScene ClearImage", Line(s[0], "open"));
		Assert.Contains(" reverse " + (1 + bonus) + " stopwolf " + (3 + bonus), Line(s[0], "player"));
		Assert.Equal("scene Tema", Line(s[1], "scene"));
		Assert.Equal("scene Loading", Line(s[2], "scene"));
	}

	// After stage 60: two of each item and the all-clear notice, shown once.
	[Fact]
	public void AfterStage60_AllClearShowsOnce_TwoOfEachItem()
	{
		string[] s = Shows(Play.Run("Stage=60 ClearStage=59 new=2 ReverseItem=1 DontMoveItem=3", Game(3, 60).Concat(Move(Path[3]))
			.Concat(new[] { "tap NextStage", "wait 1", "show", "tap Tema_3", "wait 1", "tap BackTema", "wait 1", "show" }).ToArray()));
		Assert.Contains(" AllClear", Line(s[0], "open"));
		Assert.Contains(" reverse 3 stopwolf 5", Line(s[0], "player"));
		Assert.Equal("scene Tema", Line(s[1], "scene"));
		Assert.DoesNotContain("AllClear", Line(s[1], "open"));
	}

	// Each theme's last stage walked home (theme -> tiles after the start).
	static readonly Dictionary<int, int[]> Path = new Dictionary<int, int[]>
	{
		{ 1, new[] { 5, 11, 16, 22, 27, 33, 38, 44, 49, 54, 58, 63 } },
		{ 2, new[] { 5, 11, 16, 22, 27, 33, 38, 44, 49, 54, 59, 64, 69, 74, 79, 84, 89, 94, 99, 104 } },
		{ 3, new[] { 5, 11, 16, 22, 27, 33, 38, 44, 49, 54, 59, 64, 69, 74, 79, 84, 88, 93, 97, 102, 106, 111 } },
	};

	// Stage 14 walked five tiles: the wolf is on the start tile, the sheep on 27.
	static string WolfOut(params string[] then)
	{
		return Play.Run("Stage=14 ClearStage=13", Game(1, 14).Concat(Move(5, 11, 16, 22, 27)).Concat(then).ToArray());
	}

	static string Labels(string show)
	{
		return string.Join("|", show.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.StartsWith("label ") && l != "label "));
	}

	static int Ads(string output) { return output.Split("Unity Ads: ad finished").Length - 1; }

	// The tiles of the `row` lines: number -> mark.
	static Dictionary<int, char> Tiles(string show)
	{
		return show.Split('\n').Where(l => l.StartsWith("row ")).SelectMany(l => l.TrimEnd('\r').Split(' ').Skip(1))
			.ToDictionary(t => int.Parse(t.Substring(0, t.Length - 1)), t => t[t.Length - 1]);
	}

	static string Rows(string show) { return new string(Tiles(show).Values.ToArray()); }

	static string Marks(string show, params int[] tiles) { return new string(tiles.Select(n => Tiles(show)[n]).ToArray()); }

	static int Wolf(string show) { return Tiles(show).Where(t => t.Value == 'W').Select(t => t.Key).DefaultIfEmpty(-1).Single(); }

	// Read directly: `show` prints neither the gauge's fill nor the wolf's stopped mark.
	static float Fill() { return Engine.SceneObjects.Last(g => g.name == "Wolfs_Ready_4").GetComponent<UISprite>().fillAmount; }

	static bool StopMark() { return Engine.SceneObjects.Last(g => g.name == "Enomy(Clone)").transform.Find("DontMove").gameObject.activeSelf; }
}
