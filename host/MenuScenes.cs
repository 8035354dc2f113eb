/*
 * Registers five menu scene builders by name with Engine, each of which lays out its scene when
 * loaded. Every scene starts with the same orthographic camera from MainCamera. Scenes with NGUI
 * parts put them under a "UI Root" panel from UIRoot, and Build.UILayer is called only after every
 * widget is in place, since it reaches only existing children. World sprites that take taps are
 * made at the root, so they keep their own layer. After the objects exist, the builders assign the
 * components' fields so the scripts can find each other.
 */
using UnityEngine;

// The menu scenes, laid out as their scene files' inspector would hold them: "Logo", "Main",
// "Tema", "Loading" and "Stage". NGUI widgets sit under "UI Root" on the UI layer (5), out of the
// world finger's way; world objects tapped through their collider lie apart inside the camera view.
static class MenuScenes
{
	public static void Register()
	{
		// The names are the ones SceneManager.LoadScene is called with; Host loads "Logo" first.
		Engine.RegisterScene("Logo", LogoScene);
		Engine.RegisterScene("Main", MainScene);
		Engine.RegisterScene("Tema", TemaScene);
		Engine.RegisterScene("Loading", LoadingScene);
		Engine.RegisterScene("Stage", StageScene);
	}

	static void LogoScene()
	{
		MainCamera();
		GameObject logo = Build.Obj("Logo");
		Build.Add<SpriteRenderer>(logo);
		LogoImages images = Build.Add<LogoImages>(logo);
		// The array length drives the loop, so the frames are logo_1 to logo_6.
		images.AniImage = new Sprite[6];
		for (int i = 0; i < images.AniImage.Length; i++) images.AniImage[i] = Build.Sprite("04.Images/Logo/logo_" + (i + 1));
	}

	static void MainScene()
	{
		MainCamera();
		Build.Add<SpriteRenderer>(Build.Obj("MainBG")).sprite = Build.Sprite("04.Images/Main/main_bg");

		GameObject ui = UIRoot();
		MainButton main = Build.Add<MainButton>(Build.Obj("MainButton", ui));
		// Both clicks run methods on the MainButton component built just above.
		Build.Button("GameStart", ui, main, "GameStart");
		Build.Button("LoginToGoogle", ui, main, "LoginToGoogle");
		// The options panel is built before UILayer, so it moves to the UI layer with the rest of
		// "UI Root".
		GameObject options = OptionPanel(ui);
		Build.UILayer(ui);

		// The options and leaderboard buttons are world sprites tapped through their collider.
		GameObject option = WorldButton("Option", 2.2f, 4.3f, "04.Images/Main/option_btn");
		// Option and LeaderTest are handed the same options panel.
		Build.Add<Option>(option).OptionPenel = options;
		GameObject leader = WorldButton("LeaderTest", -2.2f, 4.3f, "04.Images/Main/leaderboard_btn");
		Build.Add<LeaderTest>(leader).option = options;

		// The sheep runs ahead of the wolf; both start over once the wolf is past the right edge.
		GameObject run = Build.Obj("SheepAndWolf");
		// The sheep starts 2 units ahead of the wolf and 1 unit higher. Runner gives both the same
		// speed, so the gap holds as they run.
		GameObject sheep = Runner("Sheep", run, new Vector3(-4f, -3.5f, 0), "04.Images/Main/main_sheep");
		GameObject wolf = Runner("Wolf", run, new Vector3(-6f, -4.5f, 0), "04.Images/Main/main_wolf");
		Build.Add<MoveSW>(run).SheepAndWolf = new GameObject[] { sheep, wolf };
	}

	static void TemaScene()
	{
		MainCamera();
		GameObject map = Build.Obj("TemaMap");
		Build.Add<SpriteRenderer>(map).sprite = Build.Sprite("04.Images/Tema/tema_bg");

		// Locked themes show their locked art with the collider off until TemaOn.
		GameObject tema1 = Theme("Tema_1", 0.3f, -1.8f);
		// These positions match Tema2Open, Tema3Open, AniClear2 and AniClear3 below, so the unlock
		// art lies over each theme.
		GameObject tema2 = Theme("Tema_2", -0.75f, 2.12f);
		GameObject tema3 = Theme("Tema_3", 1.35f, 1.965f);

		GameObject info = Build.Obj("TemaInfo");
		TemaCheck check = Build.Add<TemaCheck>(info);
		TemaInfo temaInfo = Build.Add<TemaInfo>(info);

		GameObject open2 = Build.Obj("Tema2Open", null, false, -0.75f, 2.12f);
		GameObject open3 = Build.Obj("Tema3Open", null, false, 1.35f, 1.965f);
		foreach (GameObject open in new[] { open2, open3 })
		{
			// The object's name picks its sprite, as in 04.Images/Tema/Tema2Open.
			Build.Add<SpriteRenderer>(open).sprite = Build.Sprite("04.Images/Tema/" + open.name);
			Build.Add<TemaChangToClear>(open).Temas = info;
		}
		GameObject ani2 = Sparkle("AniClear2", -0.75f, 2.12f);
		GameObject ani3 = Sparkle("AniClear3", 1.35f, 1.965f);

		GameObject ui = UIRoot();
		temaInfo.TileImage = new UISprite[4];
		string[] tiles = { "Tile_B_F", "Tile_B_B", "Tile_L_F", "Tile_L_B" };
		for (int i = 0; i < tiles.Length; i++) temaInfo.TileImage[i] = Build.Add<UISprite>(Build.Obj(tiles[i], ui));

		// The unlock: the panel fades out while the clear image flies to the new theme.
		GameObject change = Build.Obj("ChangeScene", ui, false);
		Build.Add<UIPanel>(change);
		Build.Add<UISprite>(Build.Obj("ChangeBG", change));
		GameObject clearImages = Build.Obj("ClearStageImages", change);
		ClearImageMove move = Build.Add<ClearImageMove>(clearImages);
		move.ClearImage = Build.Obj("ClearImage", clearImages, false);
		Build.Add<UISprite>(move.ClearImage);
		move.TemaInfo = info;
		move.AniClear = new GameObject[] { ani2, ani3 };
		Build.Add<ChangeSceneClearToTema>(change).ClearStageImages = clearImages;

		GameObject allClear = Build.Obj("AllClear", ui, false);
		Build.Add<UISprite>(allClear);
		Build.Button("Okay", allClear, Build.Add<AllClearPopUp>(allClear), "Okay");

		GameObject back = Build.Obj("BackPopup", ui, false);
		Build.Add<UISprite>(back);
		BackScenePopUp backPopUp = Build.Add<BackScenePopUp>(back);
		Build.Button("BackScene", back, backPopUp, "BackScene");
		Build.Button("BackCancle", back, backPopUp, "BackCancle");
		// Called after the unlock panel, the all-clear popup and the back popup exist, so all of
		// them land on the UI layer.
		Build.UILayer(ui);

		check.Temas = new GameObject[] { tema1, tema2, tema3 };
		// Only themes 2 and 3 have open events. SelectTemasClick is given the same two objects.
		check.TemaEvents = new GameObject[] { open2, open3 };
		check.AllClear = allClear;

		SelectTemasClick select = Build.Add<SelectTemasClick>(Build.Obj("SelectTemas"));
		select.m_change = change;
		select.Maps = map;
		select.TemaOpen = new GameObject[] { open2, open3 };
		select.BackPopup = back;
	}

	static void LoadingScene()
	{
		MainCamera();
		GameObject bg = Build.Obj("LoadingMapBG");
		Build.Add<SpriteRenderer>(bg).sprite = Build.Sprite("04.Images/Loading/loading_bg");
		// The sprites are ordered by theme, 1 to 3.
		Build.Add<LoadingMapBG>(bg).TemaBG = new Sprite[]
		{
			Build.Sprite("04.Images/Loading/loading_tema_1"),
			Build.Sprite("04.Images/Loading/loading_tema_2"),
			Build.Sprite("04.Images/Loading/loading_tema_3")
		};
		Build.Add<LoadingSceneManager>(Build.Obj("LoadingSceneManager"));
	}

	static void StageScene()
	{
		MainCamera();
		GameObject mapObj = Build.Obj("StageMap");
		StageMap map = Build.Add<StageMap>(mapObj);
		map.Tema_to_Stage = new GameObject[3];
		// Each theme gets its own group, and every group starts off.
		for (int t = 0; t < 3; t++) map.Tema_to_Stage[t] = StageGroup(mapObj, t + 1);

		GameObject ui = UIRoot();
		GameObject stageUI = Build.Obj("StageUI", ui);
		StageUIScript script = Build.Add<StageUIScript>(stageUI);
		Build.Button("BackTema", stageUI, script, "BackTema");
		Build.Button("OptionOnOff", stageUI, script, "OptionOnOff");
		Build.Add<LeaderBoardManager>(Build.Button("LeaderBoard", stageUI, script, "LeaderBoard"));

		GameObject select = Build.Obj("SelectStage", ui, false);
		Build.Add<UISprite>(select);
		StageSelectPopUp popUp = Build.Add<StageSelectPopUp>(select);
		popUp.m_StageName = Build.Label("StageName", select);
		Build.Button("StartStage", select, popUp, "StartStage");
		Build.Button("ClosePopup", select, popUp, "ClosePopup");

		GameObject options = OptionPanel(ui);
		// This button is added before UILayer, so it joins the panel on the UI layer.
		Build.Button("QuitGame", options, script, "QuitGame");
		Build.UILayer(ui);

		script.SelectStage = select;
		script.Option = options;
		Build.Add<StagePlayer>(Build.Obj("StagePlayer")).Options = options;
	}

	static GameObject MainCamera()
	{
		GameObject go = Build.Obj("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 0, -10);
		Camera cam = Build.Add<Camera>(go);
		// An orthographic size of 5 shows 10 world units of height, from y -5 to 5 around the
		// camera. At z -10 the camera sits in front of everything placed at z 0.
		cam.orthographic = true;
		cam.orthographicSize = 5;
		return go;
	}

	static GameObject UIRoot()
	{
		GameObject root = Build.Obj("UI Root");
		Build.Add<UIPanel>(root);
		return root;
	}

	// NGUI's widgets live on the UI layer.
	static GameObject WorldButton(string name, float x, float y, string sprite)
	{
		// Made at the root, so no UILayer call reaches it, and it is tapped through its
		// BoxCollider.
		GameObject go = Build.Obj(name, null, true, x, y);
		Build.Add<SpriteRenderer>(go).sprite = Build.Sprite(sprite);
		Build.Add<BoxCollider>(go);
		return go;
	}

	// The sound, vibration and effect switches, shut until opened.
	static GameObject OptionPanel(GameObject ui)
	{
		GameObject panel = Build.Obj("OptionPanel", ui, false);
		Build.Add<UISprite>(panel);
		Build.Add<OptionInfo>(panel);
		foreach (string name in new[] { "OnOffSound", "OnOffVibration", "OnOffEffect" })
			Build.Add<OptionsOnOff>(Build.Button(name, panel, null, null));
		return panel;
	}

	static GameObject Runner(string name, GameObject parent, Vector3 start, string sprite)
	{
		GameObject go = Build.Obj(name, parent, true, start.x, start.y);
		Build.Add<SpriteRenderer>(go).sprite = Build.Sprite(sprite);
		MoveSheepAndWolf move = Build.Add<MoveSheepAndWolf>(go);
		move.moveSpeed = 1f;
		move.StartPos = start;
		return go;
	}

	static GameObject Theme(string name, float x, float y)
	{
		GameObject go = Build.Obj(name, null, true, x, y);
		Build.Add<SpriteRenderer>(go).sprite = Build.Sprite("04.Images/Tema/" + name + "_lock");
		// The theme starts with its locked sprite and its collider off. m_TemaSprite holds the
		// open picture.
		Build.Add<PolygonCollider2D>(go).enabled = false;
		TeamsOpen open = Build.Add<TeamsOpen>(go);
		open.m_TemaSprite = Build.Sprite("04.Images/Tema/" + name);
		open.ClearAni = Build.Obj("ClearAni", go, false);
		Build.Add<SpriteRenderer>(open.ClearAni).sprite = Build.Sprite("04.Images/Tema/clear_ani");
		return go;
	}

	// The unlock sparkle: its circles show one after another, then all go.
	static GameObject Sparkle(string name, float x, float y)
	{
		// The sparkle and all four of its circles start off.
		GameObject go = Build.Obj(name, null, false, x, y);
		CircleTest circle = Build.Add<CircleTest>(go);
		circle.Childs = new GameObject[4];
		for (int i = 0; i < circle.Childs.Length; i++)
		{
			circle.Childs[i] = Build.Obj("Circle" + (i + 1), go, false);
			Build.Add<SpriteRenderer>(circle.Childs[i]).sprite = Build.Sprite("04.Images/Tema/circle_" + (i + 1));
		}
		return go;
	}

	// A theme's twenty stages in five rows of four, winding up the map; each opens by ClearStage.
	static GameObject StageGroup(GameObject map, int tema)
	{
		GameObject group = Build.Obj("Tema_" + tema + "_Stage", map, false);
		// Every group gets Tema_1_Stage, whatever its theme.
		Build.Add<Tema_1_Stage>(group);
		Sprite open = Build.Sprite("04.Images/Stage/stage_open_" + tema);
		Sprite locked = Build.Sprite("04.Images/Stage/stage_lock_" + tema);
		for (int i = 0; i < 20; i++)
		{
			// Rows run back and forth. Even rows go left to right and odd rows right to left. For
			// example, i 5 gives row 1 and column 3 - 1 = 2.
			int row = i / 4, col = row % 2 == 0 ? i % 4 : 3 - i % 4;
			// Names count across themes, so theme 2's first stage is "21". Positions span x -1.95
			// to 1.95 and y -3.2 to 2.0. For example, i 5 sits at (0.65, -1.9).
			GameObject stage = Build.Obj(((tema - 1) * 20 + i + 1).ToString(), group, true, -1.95f + 1.3f * col, -3.2f + 1.3f * row);
			Build.Add<SpriteRenderer>(stage).sprite = locked;
			Build.Add<PolygonCollider2D>(stage);
			// All stages of a theme share the same open and locked sprites and start locked.
			Build.Add<StageClick>(stage).Images = new Sprite[] { open, locked };
		}
		return group;
	}
}
