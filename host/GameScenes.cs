// The game scenes "Tema_Game_1/2/3" as their inspector would hold them, the tile and wolf prefabs,
// and the board rows and tiles for the host's `show` and `tap tile N`.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Builds the three game scenes. The two prefabs and the Maps of the latest build are kept in
/// static fields, so the board readers below always see the game scene built most recently.
/// </summary>
static class GameScenes
{
	/// <summary>
	/// Both prefabs are made by the first game-scene build and reused by later ones. Each is
	/// rebuilt only when its field reads null.
	/// </summary>
	static GameObject tileCube, enomy;
	/// <summary>
	/// This is replaced on every game-scene build. Rows and Tile also check the loaded scene name,
	/// so an old Maps is not read once a menu scene is up.
	/// </summary>
	static Maps maps;

	public static void Register()
	{
		foreach (string scene in new[] { "Tema_Game_1", "Tema_Game_2", "Tema_Game_3" })
		{
			// Each lambda captures its own name, so the builder is always called with the scene
			// that was asked for.
			string name = scene;
			Engine.RegisterScene(name, () => BuildGame(name));
		}
	}

	// One row line per board row from the top: each tile as its number and one mark.
	public static IEnumerable<string> Rows()
	{
		// Outside a game scene, or before any game scene was built, this yields nothing, so Show
		// prints no board rows there.
		if (maps == null || !Application.loadedLevelName.StartsWith("Tema_Game_")) yield break;
		PlayerManager pm = UnityEngine.Object.FindObjectOfType<PlayerManager>();
		List<GameObject> tiles = maps.Tiles;
		// MX_Size is the row width. A width of zero or less would stop the row loop from making
		// progress, so reading ends here, as it does for an empty board.
		if (pm == null || pm.MX_Size <= 0 || tiles.Count == 0) yield break;
		int mx = pm.MX_Size;
		// Starts at the first index of the top row and steps down one row width at a time. For
		// example, 25 tiles with width 5 give 20, 15, 10, 5 and 0, so rows print from top to
		// bottom.
		for (int first = (tiles.Count - 1) / mx * mx; first >= 0; first -= mx)
		{
			StringBuilder row = new StringBuilder("row");
			// The bound against Count trims a short top row. For example, 23 tiles with width 5
			// give a top row of 20 to 22.
			for (int n = first; n < first + mx && n < tiles.Count; n++)
				row.Append(" ").Append(n).Append(Mark(tiles[n], n, pm));
			yield return row.ToString();
		}
	}

	/// <summary>
	/// The checks run in order and the first match wins. A hidden tile shows '-', and the sheep
	/// shows '@' even on the goal. The wolf shows 'W' only once EnomyCreate is set. A tile raised
	/// more than 0.05 above its TempPos shows '^'. After those come 'G', 'S', '#' for a Wall tile,
	/// and '.' otherwise.
	/// </summary>
	static char Mark(GameObject tile, int n, PlayerManager pm)
	{
		if (tile == null || tile.tag == "Invisible") return '-';
		Change c = tile.GetComponent<Change>();
		EnomyManager em = EnomyManager.Instance;
		if (n == pm.PlayerSetNum) return '@';
		if (em != null && em.EnomyCreate && n == em.EnomySetNum) return 'W';
		if (tile.transform.position.y > c.TempPos.y + 0.05f) return '^';
		if (tile.tag == "Goal") return 'G';
		if (tile.tag == "Start") return 'S';
		return c.TileName == "Wall" ? '#' : '.';
	}

	// The board tile numbered n, when it is shown.
	public static GameObject Tile(int n)
	{
		if (maps == null || !Application.loadedLevelName.StartsWith("Tema_Game_")) return null;
		// A tile that is out of range, destroyed or not active in the hierarchy gives null. Do
		// then reports that nothing by that name is on the screen.
		if (n < 0 || n >= maps.Tiles.Count || maps.Tiles[n] == null || !maps.Tiles[n].activeInHierarchy) return null;
		return maps.Tiles[n];
	}

	static void BuildGame(string scene)
	{
		if (tileCube == null) tileCube = Engine.BuildPrefab(TileCube);
		if (enomy == null) enomy = Engine.BuildPrefab(WolfPrefab);

		GameObject cam = Build.Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		Build.Add<Camera>(cam);
		// CameraMove, added below on this same object, gets this AudioSource with GetComponent and
		// mutes it when background music is off. Because playOnAwake is false, the clip waits for
		// an explicit Play.
		AudioSource music = Build.Add<AudioSource>(cam);
		music.clip = Build.Clip("06.Sounds/InGame/ingamesound");
		music.loop = true;
		music.playOnAwake = false;
		Build.Add<SoundPlay>(cam);
		// In its Start, CameraMove looks up the sheep by the name "Player", so the player object
		// made below must keep that name.
		Build.Add<CameraMove>(cam);

		Build.Add<TouchToCamera>(Build.Obj("Touch"));

		// Maps first: it starts before Player, which copies the start tile Maps sets.
		GameObject mapsGo = Build.Obj("Maps");
		// This is kept in the static field for Rows and Tile.
		maps = Build.Add<Maps>(mapsGo);
		maps.TileCube = tileCube;
		FillStages(maps, scene);

		GameObject setState = Build.Obj(scene + "_SetState");
		// Only the three registered scene names reach this point, so the else branch builds the
		// third theme.
		if (scene == "Tema_Game_1") Build.Add<Tema_1_SetTileState>(setState);
		else if (scene == "Tema_Game_2") Build.Add<Tema_2_SetTileState>(setState);
		else Build.Add<Tema_3_SetTileState>(setState);

		GameObject playerGo = Build.Obj("Player");
		Player player = Build.Add<Player>(playerGo);
		Build.Add<AudioSource>(playerGo);
		GameObject rat = Build.Obj("rat", playerGo);
		// The picture lives on the child "rat", and Player reaches it through Character.
		player.Character = Build.Add<SpriteRenderer>(rat);
		player.Character.sprite = Build.Sprite("04.Images/Character/Player/character_sheep_back_right");

		GameObject enomyGo = Build.Obj("EnomyManager");
		EnomyManager enomyManager = Build.Add<EnomyManager>(enomyGo);
		// EnomyManager is handed the same camera object that InGameUI gets below.
		enomyManager.Enomys = enomy;
		enomyManager.Cams = cam;

		InGameSoundManager sounds = Build.Add<InGameSoundManager>(Build.Obj("InGameSoundManager"));
		sounds.PlayerSound = new[] { Build.Clip("06.Sounds/InGame/jump"), Build.Clip("06.Sounds/InGame/clear"), Build.Clip("06.Sounds/InGame/die") };

		GameObject gameUI = Build.Obj("GameUI");
		Build.Add<UIPanel>(gameUI);
		InGameUI ui = Build.Add<InGameUI>(gameUI);
		ui.Player = playerGo;
		ui.Cams = cam;
		// Maps, Player, EnomyManager, the tutorials and ClearToStageInfo are all given this one
		// GameUI object.
		maps.GameUI = gameUI;
		player.GameUI = gameUI;
		enomyManager.GameUI = gameUI;

		// The wolf gauge.
		GameObject wolfReady = Build.Obj("WolfReady", gameUI, false);
		// The gauge starts hidden and empty at fill 0. The not-ready sprite is showing and the
		// ready sprite is off.
		WolfReadyBar bar = Build.Add<WolfReadyBar>(wolfReady);
		bar.Wolfs_Ready_4 = Build.Add<UISprite>(Build.Obj("Wolfs_Ready_4", wolfReady));
		bar.Wolfs_Ready_4.fillAmount = 0;
		bar.WolfReadyNot = Build.Obj("WolfReadyNot", wolfReady);
		Build.Add<UISprite>(bar.WolfReadyNot);
		bar.WolfReadyOK = Build.Obj("WolfReadyOK", wolfReady, false);
		Build.Add<UISprite>(bar.WolfReadyOK);
		ui.WolfR = wolfReady;

		// The tutorials: a box per stage 1-5, its hint label, its Next and Skip buttons.
		GameObject toturialObject = Build.Obj("ToturialObject", gameUI);
		ToturialManager toturials = Build.Add<ToturialManager>(toturialObject);
		toturials.GameUI = gameUI;
		toturials.Toturials = new GameObject[5];
		ui.ToturialObject = toturialObject;
		ui.Labels = new UILabel[5];
		ui.NextButton_hint = new GameObject[5];
		string[] hints = { "Hint", "Hint2", "Hint3", "Hint4", "Hint5" };
		for (int i = 0; i < 5; i++)
		{
			GameObject box = Build.Obj("Stage" + (i + 1), toturialObject, false);
			Build.Add<UIWidget>(box);
			GameObject speech = Build.Obj("Speech", box);
			Build.Add<UISprite>(speech);
			UILabel label = Build.Label(hints[i], speech);
			Build.Add<HintToLanguage>(label.gameObject);
			Build.Add<ToturialLabels>(label.gameObject);
			// Next starts shown for stages 1, 2 and 4 only. For stages 3 and 5 (i of 2 and 4) it
			// starts off.
			GameObject next = Build.Obj("ToturialNextPhrases", box, i != 2 && i != 4);
			Build.Add<UISprite>(next);
			Build.Add<BoxCollider>(next);
			Build.Add<ToturialNextPhrases>(next).StageToturial = gameUI;
			toturials.Toturials[i] = box;
			ui.Labels[i] = label;
			ui.NextButton_hint[i] = next;
			// Stage 4 gets no Skip button. The buttons of stages 1 and 2 start shown. Those of
			// stages 3 and 5 start off and are stored as Skip_3 and Skip_5.
			if (i != 3)
			{
				// Each Skip click runs Player.SkipButtonSelect through the button's onClick.
				GameObject skip = Build.Button("SkipButtonSelect", box, player, "SkipButtonSelect", i < 2);
				if (i == 2) ui.Skip_3 = skip;
				if (i == 4) ui.Skip_5 = skip;
			}
		}
		ui.Stage5 = toturials.Toturials[4];

		GameObject fingers = Build.Obj("Fingers", gameUI, false);
		GameObject finger = Build.Obj("Finger", fingers);
		Build.Add<UISprite>(finger);
		// Fingers starts off while its child Finger is active, so the pointer appears as soon as
		// Fingers is switched on.
		Build.Add<Toturial1_Fingers>(fingers).Fingers = finger;
		ui.Figers = fingers;

		GameObject warning = Build.Obj("Warning", gameUI, false);
		Build.Add<UISprite>(warning);
		Build.Add<WarningLook>(warning);
		Build.Add<EnomyWarningUI>(warning);
		ui.WarningUI = warning;

		// The items.
		GameObject item = Build.Obj("Item", gameUI);
		ItemSelect select = Build.Add<ItemSelect>(item);
		GameObject reverseButton = Build.Button("ClickToReverseItem", item, select, "ClickToReverseItem");
		Build.Add<ItemNums>(Build.Label("Num_R", reverseButton).gameObject);
		GameObject stopButton = Build.Button("ClickToDontMoveItem", item, select, "ClickToDontMoveItem");
		Build.Add<ItemNums>(Build.Label("Num_DM", stopButton).gameObject);
		// Both arrays hold reverse first and stop second, matching the kinds "reverse" and
		// "dontmove" given to ItemPop.
		select.DontMoveButton = new[] { reverseButton, stopButton };
		GameObject reversePop = ItemPop("ItemPopUp_Reverse", item, player, "reverse");
		GameObject stopPop = ItemPop("ItemPopUp_DontMove", item, player, "dontmove");
		select.ItemPopUp = new[] { reversePop, stopPop };
		player.ItemsButton = item;
		enomyManager.Items = item;
		ui.Item = item;

		// The options.
		GameObject optionOn = Build.Button("OptionOn", gameUI, ui, "OptionOn");
		GameObject optionPanel = Build.Obj("OptionPanel", gameUI, false);
		Build.Add<UISprite>(optionPanel);
		Build.Add<OptionEdit>(optionPanel);
		// These switches get a sprite and a collider but no UIButton, so no onClick delegate runs.
		// OptionsOnOff is their only behaviour.
		foreach (string name in new[] { "OnOffSound", "OnOffVibration", "OnOffEffect" })
		{
			GameObject sw = Build.Obj(name, optionPanel);
			Build.Add<UISprite>(sw);
			Build.Add<BoxCollider>(sw);
			Build.Add<OptionsOnOff>(sw);
		}
		Build.Button("OptionOff", optionPanel, ui, "OptionOff");
		Build.Button("QuitGame", optionPanel, ui, "QuitGame");
		// Option holds the open button first and the panel second.
		ui.Option = new[] { optionOn, optionPanel };

		// The ends of a play.
		GameObject clear = Build.Obj("Clear", gameUI, false);
		Build.Add<UISprite>(clear);
		ClearToStageInfo info = Build.Add<ClearToStageInfo>(clear);
		info.GameUI = gameUI;
		Build.Add<ClearStageLabel>(Build.Label("ClearStageLabel", clear).gameObject);
		// A clear has two endings, both starting off. Clear_Next has NextStage and Go_Stage, while
		// Clear_Tema has NextStage only. Clears keeps them in that order.
		GameObject clearNext = Build.Obj("Clear_Next", clear, false);
		Build.Button("NextStage", clearNext, ui, "NextStage");
		Build.Button("Go_Stage", clearNext, ui, "Go_Stage");
		GameObject clearTema = Build.Obj("Clear_Tema", clear, false);
		Build.Button("NextStage", clearTema, ui, "NextStage");
		info.Clears = new[] { clearNext, clearTema };
		info.ToturialEndLabel = Build.Obj("ToturialEnd", clear, false);
		Build.Add<UISprite>(info.ToturialEndLabel);

		// Each popup gets ReStart_Stage and Go_Stage buttons wired to InGameUI. Only Tema_Game_1's
		// ReStart_DontMove also gets the ReStart object.
		foreach (string name in new[] { "ReStart_CatchWolf", "ReStart_DontMove" })
		{
			GameObject end = Build.Obj(name, gameUI, false);
			Build.Add<UISprite>(end);
			Build.Button("ReStart_Stage", end, ui, "ReStart_Stage");
			Build.Button("Go_Stage", end, ui, "Go_Stage");
			if (scene == "Tema_Game_1" && name == "ReStart_DontMove")
			{
				GameObject restart = Build.Obj("ReStart", end);
				Build.Add<UISprite>(restart);
				Build.Add<BoxCollider>(restart);
				Build.Add<ReStart>(restart);
			}
		}

		// The back popup (Android's back key, C).
		GameObject back = Build.Obj("BackPopUp", gameUI, false);
		Build.Add<UISprite>(back);
		BackScenePopUp_InGame backPop = Build.Add<BackScenePopUp_InGame>(back);
		// The back popup is given both item popups and the option panel, the same objects held by
		// ItemSelect and InGameUI.
		backPop.PopUps = new[] { reversePop, stopPop, optionPanel };
		backPop.player = playerGo;
		backPop.Items = item;
		Build.Button("BackScene", back, backPop, "BackScene");
		Build.Button("BackCancle", back, backPop, "BackCancle");
		player.BackPopup = back;

		GameObject getItemTest = Build.Obj("GetItemTest", gameUI);
		Build.Add<UISprite>(getItemTest);
		Build.Add<BoxCollider>(getItemTest);
		Build.Add<GetItemTest>(getItemTest);

		// This runs after every widget is under GameUI, because UILayer walks only the children
		// present at the call. The camera and the other root objects keep their layer.
		Build.UILayer(gameUI);

		Build.Add<UnityAdsHelper>(Build.Obj("uAds"));
	}

	// An item popup: its picture and animation, the count, use, ad and close buttons.
	static GameObject ItemPop(string name, GameObject item, Player player, string kind)
	{
		// The popup starts off under Item, and kind forms its sprite names. For example, "reverse"
		// gives the titles item_reverse_kr and item_reverse_en and the frames item_reverse_1 to
		// item_reverse_4.
		GameObject pop = Build.Obj(name, item, false);
		Build.Add<UISprite>(pop);
		GameObject title = Build.Obj("Title", pop);
		Build.Add<UISprite>(title);
		Build.Add<ItemLaguage_EN>(title).SpriteName = new[] { "item_" + kind + "_kr", "item_" + kind + "_en" };
		GameObject ani = Build.Obj("Ani", pop);
		Build.Add<UISprite>(ani);
		Build.Add<ItemAni>(ani).Changes = Enumerable.Range(1, 4).Select(i => "item_" + kind + "_" + i).ToArray();
		GameObject use = Build.Obj("UseItem", pop);
		Build.Add<UISprite>(use);
		Build.Add<BoxCollider>(use);
		UseItem useItem = Build.Add<UseItem>(use);
		useItem.m_Label = Build.Label("Label", use);
		useItem.ParentPopUp = pop;
		GameObject ads;
		// Both branches wire the same fields and differ only in the component: ItemPopUp for
		// "reverse", and ItemPopUp1 for any other kind.
		if (kind == "reverse")
		{
			ItemPopUp p = Build.Add<ItemPopUp>(pop);
			ads = Build.Button("UseAdMob", pop, p, "UseAdMob");
			Build.Button("ExitPop", pop, p, "ExitPop");
			p.AdsItem = ads; p.m_UseItem = use; p.Player = player.gameObject;
		}
		else
		{
			ItemPopUp1 p = Build.Add<ItemPopUp1>(pop);
			ads = Build.Button("UseAdMob", pop, p, "UseAdMob");
			Build.Button("ExitPop", pop, p, "ExitPop");
			p.AdsItem = ads; p.m_UseItem = use; p.Player = player.gameObject;
		}
		Build.Add<UIOpenDontTouchItem>(pop).Item = item;
		return pop;
	}

	// Maps' stage layouts from src/Stages.json, as Unity fills the component from its scene.
	static void FillStages(Maps m, string scene)
	{
		// The file is read from the program's base directory on every game-scene build. It maps
		// each scene name to that scene's array of stages.
		string path = Path.Combine(AppContext.BaseDirectory, "Stages.json");
		// IncludeFields makes System.Text.Json fill public fields, which it skips by default.
		var all = JsonSerializer.Deserialize<Dictionary<string, Maps.TilesInfo[]>>(File.ReadAllText(path), new JsonSerializerOptions { IncludeFields = true });
		// A scene missing from the file throws KeyNotFoundException. Ten also needs at least 20
		// entries per scene, or it throws IndexOutOfRangeException.
		Maps.TilesInfo[] s = all[scene];
		// Entries 0 to 9 fill stages 1 to 10, and entries 10 to 19 fill stages 11 to 20. Any entry
		// past index 19 is never read.
		m.Stage1_10 = Ten(s, 0);
		m.Stage11_20 = Ten(s, 10);
	}

	static Maps.TileSet Ten(Maps.TilesInfo[] s, int from)
	{
		return new Maps.TileSet
		{
			Stage1 = s[from], Stage2 = s[from + 1], Stage3 = s[from + 2], Stage4 = s[from + 3], Stage5 = s[from + 4],
			Stage6 = s[from + 5], Stage7 = s[from + 6], Stage8 = s[from + 7], Stage9 = s[from + 8], Stage10 = s[from + 9]
		};
	}

	// The tile prefab "TileCube" that Maps instantiates.
	static GameObject TileCube()
	{
		GameObject tile = Build.Obj("TileCube");
		tile.layer = 1;
		Build.Add<SpriteRenderer>(tile);
		Build.Add<PolygonCollider2D>(tile).enabled = false;
		Change change = Build.Add<Change>(tile);
		GameObject front, back;
		// Flip returns the faces through front and back, which each call overwrites. Each flip's
		// pair therefore goes to its ChangeTest component before the next Flip call.
		GameObject left = Flip("LeftCross", tile, out front, out back);
		ChangeTest2 c2 = Build.Add<ChangeTest2>(left);
		c2.m_spr = front; c2.m_spr2 = back;
		GameObject right = Flip("RightCross", tile, out front, out back);
		ChangeTest3 c3 = Build.Add<ChangeTest3>(right);
		c3.m_spr = front; c3.m_spr2 = back;
		GameObject line = Flip("Line", tile, out front, out back);
		ChangeTest4 c4 = Build.Add<ChangeTest4>(line);
		c4.m_spr = front; c4.m_spr2 = back;
		GameObject shadow = Build.Obj("tile_shadow", tile, false);
		Build.Add<SpriteRenderer>(shadow).sprite = Build.Sprite("04.Images/Tile/tile_shadow");
		Build.Add<ShadowTile>(shadow);
		// Child keeps the order LeftCross, RightCross, Line, then the shadow.
		change.Child = new[] { left, right, line, shadow };
		change.m_Text = Build.Add<TextMesh>(Build.Obj("Text", tile));
		return tile;
	}

	// A switched-off flip child of a tile, with its front and back faces.
	static GameObject Flip(string name, GameObject tile, out GameObject front, out GameObject back)
	{
		// The flip object starts off, with Front active and Back off beneath it, so switching the
		// flip on shows its front face.
		GameObject flip = Build.Obj(name, tile, false);
		front = Build.Obj("Front", flip);
		Build.Add<SpriteRenderer>(front);
		Build.Add<ImageChange2>(front);
		back = Build.Obj("Back", flip, false);
		Build.Add<SpriteRenderer>(back);
		Build.Add<ImageChange2>(back);
		return flip;
	}

	// The wolf prefab "Enomy", with its stopped mark switched off.
	static GameObject WolfPrefab()
	{
		GameObject wolf = Build.Obj("Enomy");
		Build.Add<SpriteRenderer>(wolf).sprite = Build.Sprite("04.Images/Character/Enomy/character_wolf_front_right");
		GameObject mark = Build.Obj("DontMove", wolf, false);
		Build.Add<SpriteRenderer>(mark).sprite = Build.Sprite("04.Images/Character/Enomy/dontmove");
		Build.Add<Enomy>(wolf);
		return wolf;
	}
}
