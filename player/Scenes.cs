// The game's scenes and prefabs, built in code from its scripts as the Unity editor would hold
// them, with blank placeholder art named after each field. Rects are in the 320x480 layout.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds a scene's objects in code whenever Build is given its name, both at start-up and when
/// Engine.SceneBuilder runs at the end of a frame after every scene object has been killed. Each
/// scene method makes the shared camera and sound objects through Common, then the scene's own
/// objects, wiring script fields by hand and letting Add fill the remaining art and style fields
/// with placeholders. Objects meant to be instantiated later go through Engine.MakePrefab, which
/// takes them and their children out of the scene list so frames neither update nor draw them. All
/// wiring finishes before the next frame, so each script's Start already sees its fields set.
/// </summary>
public static class Scenes
{
	public static void Build(string scene)
	{
		// Any other name builds nothing, leaving the scene empty after a load.
		if (scene == "MainMenu")
		{
			MainMenu();
		}
		else if (scene == "LevelSelection")
		{
			LevelSelection();
		}
	}

	static void MainMenu()
	{
		GameObject camera = Common();
		Add<soundmanager>(new GameObject("Soundmanager"));
		GameObject menu = new GameObject("Menu");
		Transform m = menu.transform;
		Mainpagescript page = Add<Mainpagescript>(menu);
		page.GameSceneHandelor = camera;
		// Found by name, so Common must already have made the "Soundhandler" object.
		page.Soundhandler = GameObject.Find("Soundhandler");
		page._playbutton = Button("Play", m, 110, 200, 100, 50);
		page._restartButton = Button("GameRestart", m, 20, 400, 60, 60);
		page._removeAdsbutton = Button("RemoveAdsBtn", m, 130, 400, 60, 60);
		page.more = Button("More", m, 240, 400, 60, 60);
		page.BonusCoinsBaseBtn = Button("BonusCoinsBaseBtn", m, 20, 20, 120, 50);
		page.BonusCoinsBaseBtn.AddComponent<ButtonAnimation1>();
		page.ResetBaseGO = Image("ResetBase", m, 40, 150, 240, 200);
		page.YesBtnGO = Button("YesBtn", m, 70, 290, 80, 40);
		page.NoBtnGO = Button("NoBtn", m, 170, 290, 80, 40);
		page.BonusCoin = Image("BonusCoin", m, 150, 25, 40, 40);
		page.BonusCoin.AddComponent<coinRotate>();
		page.TotalCoinCountTxt = Text("TotalCoinCountTxt", m);
		page.BonusText = Text("BonusText", m);
		page.BonusTimeTxt = Text("BonusTimeTxt", m);
		page.WantToResetTxtGO = Text("WantToResetTxt", m);
		page.g_VideoAdsPopUp = Image("VideoAdsPopUp", m, 40, 150, 240, 200);
		page.g_VideoAdsPopUp.SetActive(false);
		// Only instances of this prefab appear on screen; the object built here leaves the scene
		// list.
		page.m_GObonusCoinAnim = Engine.MakePrefab(Image("BonusCoinAnim", null, 150, 25, 40, 40));
	}

	static void LevelSelection()
	{
		Common();
		GameObject selection = new GameObject("CharacterSelection");
		Transform s = selection.transform;
		charactorSelection characters = Add<charactorSelection>(selection);
		// GetComponent picks up the GUIItemButton that Button adds.
		characters._prev = Button("Back", s, 20, 400, 60, 60).GetComponent<GUIItemButton>();
		characters._next = Button("forword", s, 240, 400, 60, 60).GetComponent<GUIItemButton>();
		characters._charecterImageButton = Button("Steven", s, 110, 300, 100, 80).GetComponent<GUIItemButton>();
		Image("Lock", s, 140, 250, 40, 40);
		characters._imageObject = Button("Preview", s, 60, 40, 200, 200);
		characters._charImages = Assets<Texture2D>("_charImages", 4);
		characters.manager = Level();
		ScreenManager screens = new GameObject("ScreenManager").AddComponent<ScreenManager>();
		// ScreenManager.LoadScreen matches prefabs by name, so the first entry must keep the name
		// "CharacterSelection". The selection object and all its children, wired above, leave the
		// scene here and come back only as the instance LoadScreen makes under the manager.
		screens._screens = new[] { Engine.MakePrefab(selection), Engine.MakePrefab(Image("FirstLevel1", null, 0, 0, 320, 480)) };
		screens.LoadScreen("CharacterSelection");
	}

	/// <summary>"Main Camera", "Soundhandler" and "Background", in every scene.</summary>
	static GameObject Common()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<GameSceneHandelor>();
		GameObject sounds = new GameObject("Soundhandler");
		// The AudioSource is added because SoundhadlerScr plays through the AudioSource on its own
		// object.
		sounds.AddComponent<AudioSource>();
		// Placeholders "_effects[0]" to "_effects[13]", so playSoundEfeect(3) logs "[sound]
		// _effects[3]".
		Add<SoundhadlerScr>(sounds)._effects = Assets<AudioClip>("_effects", 14);
		GameObject background = new GameObject("Background");
		background.AddComponent<AudioSource>();
		Add<bgsound>(background);
		return camera;
	}

	/// <summary>Prefab "Level": the level's game-play objects, made when Steven is picked.</summary>
	static GameObject Level()
	{
		GameObject level = new GameObject("Level");
		Transform l = level.transform;
		GameObject chair = Image("Chair", l, 60, 100, 200, 240);
		GameObject face = Child("stevenface", l);
		StevenFace steven = face.AddComponent<StevenFace>();
		// The teeth Renderer sits on its own child; StevenFace.SetTeethColor tints its material.
		steven.teeth = Child("teeth", face.transform).AddComponent<Renderer>();
		GameObject subscreens = SubscreenManager();

		InAppPurcheseScript popup = Add<InAppPurcheseScript>(Child("InAppPurcheseGO", l));
		popup.SteavenFaceGO = face;
		popup.subsreen = subscreens;
		// A ScreenManager prefab whose one screen is the full-screen "CoinsBuy" image.
		popup.BuyCoinsGO = Manager(new GameObject("BuyCoins"), Engine.MakePrefab(Image("CoinsBuy", null, 0, 0, 320, 480)));
		popup.BuyItemImageArray = Assets<Texture2D>("BuyItemImageArray", 82);
		// Rect is a struct, so the eleven entries are separate copies of one rect.
		popup.BuyitemRectArray = Enumerable.Repeat(new Rect(120, 140, 80, 80), 11).ToArray();
		popup.InApptransparentBgRect = new Rect(0, 0, 320, 480);
		popup.InAppBGRect = new Rect(30, 60, 260, 360);
		popup.TotalCoinsRect = new Rect(45, 240, 110, 70);
		popup.RequiredCoinsRect = new Rect(165, 240, 110, 70);

		GameObject first = Child("FirstLevel1", l);
		// Level1.Start reaches Tray and Tools with GetComponent, and StevenFace finds them under
		// the name "FirstLevel1", so both must sit on this same object and it must keep that name.
		first.AddComponent<Level1>().ChairGo = chair;
		Tray tray = Add<Tray>(first);
		tray.SteavenFaceGO = face;
		tray.imageRect = new Rect(0, 355, 320, 125);
		tray.m_2Dlockimage = Assets<Texture2D>("Tray.m_2Dlockimage", 5);
		tray.m_RlockimageRect = new[] { new Rect(73, 400, 20, 20), new Rect(106, 400, 20, 20), new Rect(146, 400, 20, 20), new Rect(184, 400, 20, 20), new Rect(218, 400, 20, 20) };
		// Of the five overlays, Blackteeth and Yellowteeth get no script.
		tray.subscreenmanager1 = Overlay("Dirtteeth");
		tray.subscreenmanager1.AddComponent<Dirtteethscript>();
		tray.subtatar = Overlay("Tartarteeth");
		tray.subtatar.AddComponent<tartarteethscript>();
		tray.subblack = Overlay("Blackteeth");
		tray.subhole = Overlay("Holeteeth");
		tray.subhole.AddComponent<holeteeth>();
		tray.subyellow = Overlay("Yellowteeth");
		Tools tools = Add<Tools>(first);
		tools.flevel1 = first;
		tools.subsreen = subscreens;
		tools.hold = new bool[2];
		tools.toolRect1 = new Rect(40, 340, 240, 20);
		tools.decorationbuttonRect = new Rect(10, 80, 50, 50);
		tools.colorbuttonRect = new Rect(260, 80, 50, 50);
		tools.m_2Dlockimage = Assets<Texture2D>("Tools.m_2Dlockimage", 2);
		tools.m_RlockimageRect = new[] { new Rect(25, 95, 20, 20), new Rect(275, 95, 20, 20) };

		GameManager clock = Add<GameManager>(Child("Timer", l));
		clock.runTimer = true;
		clock.timerRect = new Rect(120, 10, 80, 30);
		clock.timerRect1 = new Rect(140, 15, 60, 20);
		// Taking the whole level out of the scene keeps Start, such as Level1's, from running
		// until an instance is made.
		return Engine.MakePrefab(level);
	}

	/// <summary>Prefab "subscreen manager": the frame of the colour and decoration screens.</summary>
	static GameObject SubscreenManager()
	{
		// StevenFace finds these screens' instances as "Colorscreen(Clone)" and
		// "decorationbg(Clone)", so the names must stay; ColorScript is added with AddComponent
		// rather than Add, so its fields get no placeholders.
		GameObject colors = new GameObject("Colorscreen");
		colors.AddComponent<ColorScript>();
		string[] names = { "White", "Blue2", "Green", "Green2", "Pink", "Red", "Red2", "yellow", "yellow2", "Blue" };
		for (int i = 0; i < names.Length; i++)
		{
			// A 5 by 2 grid: i = 7 ("yellow") gives column 7 % 5 = 2, x = 20 + 2 * 58 = 136, and
			// row 7 / 5 = 1, y = 150 + 70 = 220.
			Button(names[i], colors.transform, 20 + i % 5 * 58, 150 + i / 5 * 70, 50, 50);
		}
		GameObject decorations = new GameObject("decorationbg");
		Button("back", decorations.transform, 10, 10, 60, 40);
		// With no screens given, _screens is an empty array rather than null.
		Add<Decorationscript>(decorations).subscreenManager = Manager(new GameObject("DecorationScreenManager"));
		GameObject frame = new GameObject("subscreen manager");
		Image("back", frame.transform, 10, 10, 60, 40);
		return Manager(frame, Engine.MakePrefab(colors), Engine.MakePrefab(decorations));
	}

	/// <summary>Makes the object a ScreenManager prefab with these screen prefabs.</summary>
	static GameObject Manager(GameObject manager, params GameObject[] screens)
	{
		manager.AddComponent<ScreenManager>()._screens = screens;
		return Engine.MakePrefab(manager);
	}

	/// <summary>A tray tool's overlay prefab, with its "back" item.</summary>
	static GameObject Overlay(string name)
	{
		GameObject overlay = Image(name, null, 60, 150, 200, 120);
		Button("back", overlay.transform, 10, 10, 60, 40);
		return Engine.MakePrefab(overlay);
	}

	/// <summary>Adds the script and gives each of its empty art and style fields a placeholder named after it.</summary>
	static T Add<T>(GameObject go) where T : Component, new()
	{
		T script = go.AddComponent<T>();
		// Only public instance fields still null after AddComponent are filled, so a field with an
		// initializer keeps its value. Arrays and strings are not UnityEngine.Object and stay
		// null; arrays are set through Assets.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(field => field.GetValue(script) == null))
		{
			if (field.FieldType == typeof(GUIStyle))
			{
				field.SetValue(script, new GUIStyle());
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) && !typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType != typeof(GameObject))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
		}
		return script;
	}

	static T[] Assets<T>(string field, int count) where T : UnityEngine.Object, new()
	{
		// Each name carries its index: Assets<Texture2D>("Tools.m_2Dlockimage", 2) gives
		// "Tools.m_2Dlockimage[0]" and "Tools.m_2Dlockimage[1]", and the class prefix keeps Tray's
		// and Tools' lock images apart in the show output.
		return Enumerable.Range(0, count).Select(i => new T { name = field + "[" + i + "]" }).ToArray();
	}

	/// <summary>A GUITexture at a rect of the layout, showing a placeholder of its name.</summary>
	static GameObject Image(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject go = Child(name, parent);
		GUITexture image = go.AddComponent<GUITexture>();
		image.texture = new Texture2D { name = name };
		float sx = Screen.width / 320f, sy = Screen.height / 480f;
		// Converts the layout rect to a pixelInset from the bottom left: on a 640x960 screen, Play
		// at (110, 200, 100, 50) scales by 2 to 200 by 100, and its bottom edge at layout y 250
		// becomes 960 - 500 = 460, giving (220, 460, 200, 100). Player.Show flips it back.
		image.pixelInset = new Rect(x * sx, Screen.height - (y + height) * sy, width * sx, height * sy);
		return go;
	}

	static GameObject Button(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject go = Image(name, parent, x, y, width, height);
		GUIItemButton button = go.AddComponent<GUIItemButton>();
		// The normal-state texture is the very placeholder Image set, so the cast holds; GUIItem
		// ignores the button until a GUIItemsManager's Init sets its _manager.
		button._texNormalState = (Texture2D)go.guiTexture.texture;
		button._texHoverState = new Texture2D { name = name + "_hover" };
		button._texSelectedState = new Texture2D { name = name + "_selected" };
		button._texDisabledState = new Texture2D { name = name + "_disabled" };
		return go;
	}

	static GameObject Text(string name, Transform parent)
	{
		GameObject go = Child(name, parent);
		// The GUIText shows empty text until a script sets it.
		go.AddComponent<GUIText>();
		return go;
	}

	static GameObject Child(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		// A null parent leaves the object at the root.
		go.transform.parent = parent;
		return go;
	}
}
