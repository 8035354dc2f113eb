using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Playing a stage (the board, the ad after 15 plays, the camera, sound, the test ad) and the
// board rules it rests on, played through the host's commands from a saved state. English texts.
public class GameTests : PlayTests
{
	// Stage 6 from the start tile: 5 and 1 rise; on 5 its arrows (1, 6) swap 11 (fence to
	// walkable) and 10 (walkable to fence); home shows the clear, saves, and Next plays stage 7.
	[Fact]
	public void PlayStage_ReachableRise_MoveFlipsByArrows_HomeClearsAndSaves_NextPlaysTheNextStage()
	{
		string[] s = Shows(Play.Run("Stage=6 ClearStage=5", Game(1, 6, "show", "tap tile 5", "wait 1.5", "show")
			.Concat(Move(11, 16, 17, 18, 19)).Concat(new[] { "show", "tap NextStage", "wait 1", "show" }).ToArray()));
		Assert.Equal(new[] { "row 15. 16# 17# 18# 19G", "row 10. 11# 12. 13. 14.", "row 5^ 6. 7. 8. 9.", "row 0@ 1^ 2. 3. 4." }, Rows(s[0]));
		Assert.Equal(new[] { "row 15. 16# 17# 18# 19G", "row 10# 11^ 12. 13. 14.", "row 5@ 6^ 7. 8. 9.", "row 0S 1^ 2. 3. 4." }, Rows(s[1]));
		Assert.Equal("label Stage 6\\nClear!!", Line(s[2], "label"));
		Assert.Equal("open Clear Clear_Next", Line(s[2], "open"));
		Assert.Equal("7 6", Saved("Stage", "ClearStage"));
		Assert.Equal("scene Tema_Game_1", Line(s[3], "scene"));
		Assert.StartsWith("player stage 7 cleared 6 ", Line(s[3], "player"));
		Assert.Equal("row 0@ 1^ 2. 3. 4.", Rows(s[3]).Last());
	}

	// The flips run the other way too: ReverseTest on each flip child of tile 6 (LeftCross,
	// RightCross, Line) shows the back face halfway, then hands the fence to the tile.
	[Fact]
	public void ReverseFlip_ShowsTheBackHalfway_ThenTheTileIsFenced()
	{
		Play.Run("Stage=6 ClearStage=5", Game(1, 6));
		Change tile = Tile(6);
		for (int i = 0; i < 3; i++)
		{
			GameObject flip = tile.Child[i], back = flip.transform.Find("Back").gameObject;
			flip.active = true;
			flip.SendMessage("ReverseTest");
			bool shown = false;
			for (int k = 0; k < 12; k++) { Play.More("wait 0.05"); shown |= back.activeSelf; }
			Assert.True(shown, flip.name);
			Assert.False(flip.activeSelf || back.activeSelf);
			Assert.Equal("Wall", tile.TileName);
		}
	}

	// The can't-move end: on stage 6, 5 then 1 leaves no free neighbour (1 fences 2, 5
	// and 6; the start tile is never a way): the popup opens, the die sound plays, the sheep faces
	// down. Retry replays the stage from the start; Go_Stage goes back to the stage list.
	[Fact]
	public void CantMove_PopupAndDieSound_RetryReplays_GoStageBackToTheList()
	{
		string o = Play.Run("Stage=6 ClearStage=5", Game(1, 6, "tap tile 5", "wait 1.5", "tap tile 1", "wait 1.5", "show"));
		string[] s = Shows(o);
		Assert.Equal("open ReStart_DontMove", Line(s[0], "open"));
		Assert.Equal("row 0S 1@ 2# 3. 4.", Rows(s[0]).Last());
		Assert.Contains("Sound die volume 0.6", o.Substring(o.LastIndexOf("> tap tile 1")));
		Assert.Equal("character_sheep_front_right", Obj("rat").GetComponent<SpriteRenderer>().sprite.name);
		s = Shows(Play.More("tap ReStart_Stage", "wait 1", "show", "tap tile 1", "wait 1.5", "tap Go_Stage", "wait 1", "show"));
		Assert.Equal("open WolfReady", Line(s[0], "open"));
		Assert.StartsWith("player stage 6 cleared 5 theme Tema_1 turn 0 ", Line(s[0], "player"));
		Assert.Equal(new[] { "row 5^ 6. 7. 8. 9.", "row 0@ 1^ 2. 3. 4." }, Rows(s[0]).Skip(2));
		Assert.Equal("scene Stage", Line(s[1], "scene"));
		Assert.Equal("open Tema_1_Stage", Line(s[1], "open"));
	}

	// Stage 13 after 0 5 11: from 11 (even row, column 1) the tiles above and below are those of
	// columns 1 and 0, never 17 or 7 (column 2). Then from 16 (odd row, column 1) those of columns
	// 1 and 2, never 20 or 10 (column 0); the fence 12 is no way.
	[Fact]
	public void Reach_EvenRowGoesToItsColumnAndTheLeft_OddRowToItsColumnAndTheRight()
	{
		string[] s = Shows(Play.Run("Stage=13 ClearStage=12", Game(1, 13).Concat(Move(5, 11))
			.Concat(new[] { "show" }).Concat(Move(16)).Append("show").ToArray()));
		Assert.Equal(new[] { "row 15^ 16^ 17. 18. 19.", "row 10^ 11@ 12^ 13. 14.", "row 5^ 6^ 7. 8. 9." }, Rows(s[0]).Skip(2).Take(3));
		Assert.Equal(new[] { "row 20. 21^ 22^ 23. 24.", "row 15^ 16@ 17^ 18. 19.", "row 10. 11^ 12# 13. 14." }, Rows(s[1]).Skip(1).Take(3));
	}

	// Stage 34 (theme 2 stage 14) replayed with 40 cleared: tile 5 has no arrows, so it swaps every
	// neighbour, 1 10 11 to fences, but never the start 0 or home 6. Stepping on home clears,
	// counting the stage within the theme; Stage moves on, ClearStage never goes down.
	[Fact]
	public void NoArrowTileFlipsAllNeighboursButStartAndHome_HomeClears_ClearStageOnlyGrows()
	{
		string[] s = Shows(Play.Run("Stage=34 ClearStage=40", Game(2, 34).Concat(Move(5)).Append("show")
			.Concat(Move(6)).Append("show").ToArray()));
		Assert.Equal(new[] { "row 10# 11# 12. 13. 14.", "row 5@ 6^ 7. 8. 9.", "row 0S 1# 2. 3. 4." }, Rows(s[0]).Skip(10));
		Assert.Equal("label Stage 14\\nClear!!", Line(s[1], "label"));
		Assert.Equal("35 40", Saved("Stage", "ClearStage"));
	}

	// Stage 58 (theme 3 stage 18): its cell 36 is a tile without arrows, drawn as its neighbour 35.
	[Fact]
	public void Stage58_Cell36IsANoArrowTile()
	{
		Play.Run("Stage=58 ClearStage=60", Game(3, 58));
		Assert.Same(Tile(35).GetComponent<SpriteRenderer>().sprite, Tile(36).GetComponent<SpriteRenderer>().sprite);
	}

	// With 13 ended plays saved, the 14th end shows no ad, the 15th shows one and the count
	// starts over.
	[Fact]
	public void Interstitial_AfterEvery15thEndedPlay()
	{
		string o = Play.Run("Stage=6 ClearStage=5 CountPlay=13", Game(1, 6, "tap tile 1", "wait 1.5"));
		Assert.Contains("open ReStart_DontMove", Play.More("show"));
		Assert.DoesNotContain("interstitial shown", o);
		Assert.Contains("AdMob: interstitial shown", Play.More("tap ReStart_Stage", "wait 1", "tap tile 1", "wait 1.5"));
		Play.More("pause");
		Assert.Equal("0", Play.Prefs("CountPlay"));
	}

	// A drag moves the board with the finger (the sheep keeps its place under it) and is
	// no tap, though the second drag starts and ends on the reachable tile 1; after a move the
	// camera brings the sheep back to the middle of the screen.
	[Fact]
	public void Camera_DragPansAndIsNoTap_FollowsTheSheepAfterAMove()
	{
		Play.Run("Stage=6 ClearStage=5", Game(1, 6));
		Vector3 before = SheepOnScreen();
		string show = Play.More("drag 192 243", "drag 40 0", "show");
		Vector3 moved = SheepOnScreen() - before;
		Assert.InRange(moved.x, 231, 233);
		Assert.InRange(moved.y, 242, 244);
		Assert.Contains(" turn 0 ", Line(show, "player"));
		Assert.Equal("row 0@ 1^ 2. 3. 4.", Rows(show).Last());
		Play.More("tap tile 5", "wait 2");
		Vector3 now = SheepOnScreen();
		Assert.Equal((360f, 640f), ((float)Math.Round(now.x), (float)Math.Round(now.y)));
	}

	// Jump, die and clear sounds at the effect volume, none with effects off; the game
	// music (replayed every 3 s) stops when a play ends.
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void Sounds_EffectsAtTheEffectVolume_NoneWhenOff_MusicStopsAtTheEnd(int muteEffects)
	{
		string die = Play.Run("Stage=6 ClearStage=5 MuteEffectSound=" + muteEffects, Game(1, 6, "wait 2", "tap tile 1", "wait 1.5"));
		Assert.Contains("Sound ingamesound volume 1", die);
		Assert.DoesNotContain("Sound ingamesound", Play.More("wait 4"));
		string clear = Play.More(new[] { "tap ReStart_Stage", "wait 1" }.Concat(Move(5, 11, 16, 17, 18, 19)).ToArray());
		Assert.Contains("open Clear", Play.More("show"));
		string effects = string.Join("|", (die + clear).Split('\n').Select(l => l.TrimEnd('\r'))
			.Where(l => new[] { "jump", "die", "clear" }.Any(e => l.StartsWith("Sound " + e + " "))).Distinct());
		Assert.Equal(muteEffects == 0 ? "Sound jump volume 0.6|Sound die volume 0.6|Sound clear volume 0.6" : "", effects);
	}

	[Fact]
	public void TestAdButton_ShowsAnAd()
	{
		Assert.Contains("Unity Ads: ad shown (default placement)", Play.Run("Stage=6 ClearStage=5", Game(1, 6, "tap GetItemTest")));
	}

	static string[] Rows(string show)
	{
		return show.Split('\n').Where(l => l.StartsWith("row ")).Select(l => l.TrimEnd('\r')).ToArray();
	}

	static Vector3 SheepOnScreen() { return Camera.main.WorldToScreenPoint(Obj("Player").transform.position); }
}
