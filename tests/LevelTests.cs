/*
 * Drives a level the way a user would: through the menu and character selection, then the tray and
 * tool drags, coin purchases, the colour and decoration screens, the timer and the scaled layout.
 * The level number set before entering decides what a test meets. At level 1, Tool3 is locked and
 * drawn at alpha 0.5 under a lock. At level 3, Tool3 is unpaid and drawn at 0.8. Paid or free
 * items are drawn at 1. A first launch holds 200 coins, so an item dearer than that sends the
 * player to the coin shop, CoinsBuy.
 */
using UnityEngine;
using Xunit;

public class CharacterSelectionTests : GameTest
{
	void OpenSelection()
	{
		// Play loads the level selection about half a second after the click, so 0.6 s is enough.
		Click(Play);
		Do("wait 0.6");
	}

	[Fact]
	public void StepsThroughTheImagesAndStevenStartsTheLevel()
	{
		OpenSelection();
		// The preview starts at image 0. One Forward shows image 1, which has no lock, and a
		// second Forward shows image 2, which has one.
		Click(Forward);
		Assert.Equal("_charImages[1]", TextureOf("Preview"));
		Assert.False(Shown("Lock"));
		Click(Forward);
		Assert.True(Shown("Lock"));
		Click(Back);
		Assert.Equal("_charImages[1]", TextureOf("Preview"));
		Click(Steven);
		Do("wait 0.1");
		Assert.True(Shown("Level(Clone)") && Shown("FirstLevel1(Clone)"));
		Assert.False(Shown("CharacterSelection(Clone)"));
	}

	[Fact]
	public void StaysWithinItsImagesAtBothEnds()
	{
		OpenSelection();
		// At image 0, Back is drawn disabled and clicking it leaves the preview at 0.
		Assert.Equal("Back_disabled", TextureOf("Back"));
		Click(Back);
		Assert.Equal("_charImages[0]", TextureOf("Preview"));
		// Three Forwards reach the last image, index 3, where Forward turns disabled. A fourth
		// click stays at 3, and one Back re-enables Forward and shows 2.
		Do("click " + Forward, "click " + Forward, "click " + Forward);
		Assert.Equal("forword_disabled", TextureOf("forword"));
		Click(Forward);
		Assert.Equal("_charImages[3]", TextureOf("Preview"));
		Click(Back);
		Assert.Equal("forword", TextureOf("forword"));
		Assert.Equal("_charImages[2]", TextureOf("Preview"));
	}
}

public class TrayTests : GameTest
{
	Tray Tray => Find<Tray>("FirstLevel1");

	[Fact]
	public void ToolsAreDraggedWithTheirOverlayAndDroppedHome()
	{
		EnterLevel(1);
		// While Tool2 is dragged its overlay, Dirtteeth, is shown. At the cursor 150 250 the
		// tool's centre is 151.25 220, which is 1.25 to the right of the cursor and 30 above it.
		Do("press " + Tool2, "move 150 250");
		Assert.True(Shown("Dirtteeth(Clone)"));
		Assert.Equal(new Vector2(151.25f, 220f), Tray.imageRect2.center);
		// Releasing hides the overlay and puts the tool back in its slot. Rects are compared as
		// strings so that float noise below two decimals does not fail the test.
		Do("release 150 250");
		Assert.False(Shown("Dirtteeth(Clone)"));
		Assert.Equal(new Rect(70.9f, 372f, 25f, 90f).ToString(), Tray.imageRect2.ToString());

		Assert.Contains("[sound] _effects[13]", Do("press " + Tool1));
		Do("move 100 100", "release 100 100");
		Assert.Equal(new Rect(5.2f, 363f, 64f, 369f).ToString(), Tray.imageRect1.ToString());
		Do("press " + Tool7, "release 150 150");
		Assert.Equal(new Rect(242.6f, 376.6f, 28.2f, 95.3f).ToString(), Tray.imageRect7.ToString());
	}

	[Fact]
	public void LockedToolsAreDrawnWithALockAndIgnoreClicks()
	{
		EnterLevel(1);
		// At level 1 a press on the locked Tool3 opens neither the purchase popup (InAppBg) nor
		// its overlay.
		Do("press " + Tool3, "show");
		Assert.Equal(0.5f, Drawn("image3").alpha);
		Assert.True(IsDrawn("Tray.m_2Dlockimage[1]"));
		Assert.False(IsDrawn("InAppBg"));
		Assert.False(Shown("Tartarteeth(Clone)"));
	}

	[Fact]
	public void AnUnpaidToolIsDimmedOpensThePopupAndFreezesTheTray()
	{
		// At level 3, Tool3 is unpaid. A click opens the popup with its picture and its price of
		// 500 tulips.
		EnterLevel(3);
		Do("show");
		Assert.Equal(0.8f, Drawn("image3").alpha);
		Assert.False(IsDrawn("Tray.m_2Dlockimage[1]"));
		Click(Tool3);
		Do("show");
		Assert.True(IsDrawn("BuyItemImageArray[2]"));
		Assert.True(IsDrawn("\"Need 500 tulips\nto use the tool\""));
		// While the popup is open the tray ignores presses, so Tool2 shows no overlay.
		Do("press " + Tool2);
		Assert.False(Shown("Dirtteeth(Clone)"));
	}
}

public class PurchaseTests : GameTest
{
	[Fact]
	public void BuyingAToolWithEnoughCoinsDeductsAndUnlocksIt()
	{
		// Tool3 costs 500, so 1000 coins become 500. The tool can then be dragged with its
		// overlay.
		EnterLevel(3);
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 1000);
		Click(Tool3);
		Click(Buy);
		Do("wait 0.6");
		Assert.Equal(500, PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOOL3"));
		Do("press " + Tool3);
		Assert.True(Shown("Tartarteeth(Clone)"));
	}

	[Fact]
	public void TooFewCoinsOpensTheCoinShopAndCancelFreesTheTray()
	{
		EnterLevel(3);
		// Cancel closes the popup and frees the tray. The release after the drag puts Tool2 back
		// before the next popup opens.
		Click(Tool4);
		Click(Cancel);
		Do("show");
		Assert.False(IsDrawn("InAppBg"));
		Do("press " + Tool2);
		Assert.True(Shown("Dirtteeth(Clone)"));
		Do("release " + Tool2);

		// With the default 200 coins Tool4 cannot be paid. The coin shop opens, the Chair hides
		// and the tray is disabled, while TOOL4 and the coin count stay as they were.
		Click(Tool4);
		Click(Buy);
		Do("wait 0.6");
		Assert.True(Shown("CoinsBuy(Clone)"));
		Assert.False(Shown("Chair"));
		Assert.False(Find<Tray>("FirstLevel1").enabled);
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOOL4"));
		Assert.Equal(200, PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
	}

	[Fact]
	public void BuyingAnExtraToolUnlocksItInTheTools()
	{
		// At level 6 the place named DecorationButton offers the extra tool, picture 7, for 2000
		// coins: 2500 - 2000 leaves 500, and pressing Tool8 then sets hold[0].
		EnterLevel(6);
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 2500);
		Click(DecorationButton);
		Do("show");
		Assert.True(IsDrawn("BuyItemImageArray[7]"));
		Click(Buy);
		Do("wait 0.6", "press " + Tool8);
		Assert.Equal(500, PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
		Assert.True(Find<Tools>("FirstLevel1").hold[0]);
	}

	[Fact]
	public void DecorationsAreBoughtWithEnoughCoinsOrSendToTheCoinShop()
	{
		EnterLevel(7, "TOOL9");
		Click(ColourButton);
		Do("wait 0.1");
		Find<InAppPurcheseScript>("InAppPurcheseGO").DisplaypopUpForInAppPurcheseDecoration(11);
		// Decoration 11 costs 100: 200 coins leave 100, and the decoration screen stays up.
		Click(Buy);
		Do("wait 0.6");
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOTAL_DECORATION_OPEN11"));
		Assert.Equal(100, PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
		Assert.True(Shown("decorationbg(Clone)"));

		// With 50 coins, decoration 12 cannot be paid. Its screen closes, the coin shop opens and
		// BUY_ITEM_TYPE becomes 2.
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 50);
		Find<InAppPurcheseScript>("InAppPurcheseGO").DisplaypopUpForInAppPurcheseDecoration(12);
		Click(Buy);
		Do("wait 0.6");
		Assert.False(Shown("decorationbg(Clone)"));
		Assert.True(Shown("CoinsBuy(Clone)"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_DECORATION_OPEN12"));
		Assert.Equal(2, PlayerPrefs.GetInt("BUY_ITEM_TYPE"));
	}
}

public class ToolsTests : GameTest
{
	Tools Tools => Find<Tools>("FirstLevel1");

	[Fact]
	public void ExtraToolsAndScreenButtonsWorkBehindTheirLevelAndPurchase()
	{
		// With both extra tools paid, Tool8 plays effect 0 and holds until it is released.
		// DecorationButton opens the colour screen, Colorscreen, and hides the Chair.
		EnterLevel(7, "TOOL8", "TOOL9");
		Assert.Contains("[sound] _effects[0]", Do("press " + Tool8));
		Assert.True(Tools.hold[0]);
		Do("release " + Tool8);
		Assert.False(Tools.hold[0]);
		Assert.Equal(new Rect(48.5f, 361f, 83.71f, 280.98f).ToString(), Tools.toolRect2.ToString());
		Click(DecorationButton);
		Do("wait 0.1");
		Assert.True(Shown("Colorscreen(Clone)"));
		Assert.False(Shown("Chair"));
	}

	[Fact]
	public void BelowTheirLevelTheButtonsAreLockedAndUnpaidOnesOfferThePurchase()
	{
		// At level 5 the button stays locked even though it is paid. It draws the tools' lock, and
		// a click opens nothing.
		EnterLevel(5, "TOOL8");
		Click(DecorationButton);
		Do("show");
		Assert.True(IsDrawn("Tools.m_2Dlockimage[0]"));
		Assert.False(Shown("Colorscreen(Clone)") || IsDrawn("InAppBg"));

		// Start(null) replaces the player the same way the constructor set it up.
		Start(null);
		EnterLevel(7, "TOOL8");
		Do("show");
		// The paid button and tool2 are drawn at full alpha, and the unpaid colour button and
		// tool3 at 0.8. A click on the colour button shows picture 8 instead of its screen.
		Assert.Equal(1f, Drawn("decorationbutton").alpha);
		Assert.Equal(1f, Drawn("tool2").alpha);
		Assert.Equal(0.8f, Drawn("colorbutton").alpha);
		Assert.Equal(0.8f, Drawn("tool3").alpha);
		Click(ColourButton);
		Do("show");
		Assert.True(IsDrawn("BuyItemImageArray[8]"));
		Assert.False(Shown("decorationbg(Clone)"));
	}

	[Fact]
	public void PublicCallsUnlockFreezeAndReset()
	{
		// With nothing bought: UnLockSpecificToolInTools(8) lets Tool8 hold,
		// setToolTouchAtPurchesingTime(false) stops presses, and resetAllThingsofGame restores
		// them while keeping the unlock.
		EnterLevel(7);
		Tools.UnLockSpecificToolInTools(8);
		Do("press " + Tool8);
		Assert.True(Tools.hold[0]);
		Do("release " + Tool8);
		Tools.setToolTouchAtPurchesingTime(false);
		Do("press " + Tool8);
		Assert.False(Tools.hold[0]);
		Do("release " + Tool8);
		Tools.resetAllThingsofGame();
		Do("press " + Tool8);
		Assert.True(Tools.hold[0]);
	}
}

public class TrayCallsTests : GameTest
{
	Tray Tray => Find<Tray>("FirstLevel1");

	[Fact]
	public void PublicCallsUnlockFreezeDropAndReset()
	{
		// At level 3, Tool3 is unpaid, yet after UnLockSpecificToolInTray(3) it drags with its
		// overlay.
		EnterLevel(3, "TOOL4");
		Tray.UnLockSpecificToolInTray(3);
		Do("press " + Tool3);
		Assert.True(Shown("Tartarteeth(Clone)"));
		Do("release " + Tool3);
		Tray.setToolTouchAtPurchesingTime(false);
		// After setToolTouchAtPurchesingTime(false), a press on Tool4 plays no sound.
		// SetToolTouchState(true) lets it drag again.
		Assert.DoesNotContain("[sound] _effects[13]", Do("press " + Tool4));
		Tray.SetToolTouchState(true);
		Do("press " + Tool4, "move 200 200");
		Assert.True(Shown("Blackteeth(Clone)"));
		// resetCp ends the drag, so the next move hides the overlay and Tool4 stays in its slot.
		Tray.resetCp();
		Do("move 100 100");
		Assert.False(Shown("Blackteeth(Clone)"));
		Assert.Equal(new Rect(138.8f, 372f, 35f, 85f).ToString(), Tray.imageRect4.ToString());
		Do("press " + Tool2, "move 150 150");
		// resetAllThingsofGame also ends the drag. The move to 200 200 is ignored, and Tool2 keeps
		// its centre from 150 150: 150 + 1.25 = 151.25 and 150 - 30 = 120.
		Tray.resetAllThingsofGame();
		Do("move 200 200");
		Assert.Equal(new Vector2(151.25f, 120f), Tray.imageRect2.center);
	}
}

public class ScreensTests : GameTest
{
	[Fact]
	public void ColourScreenShowsLocksTintsTheTeethAndReturns()
	{
		EnterLevel(7, "TOOL8");
		Click(DecorationButton);
		Do("wait 0.1");
		// Green2 is disabled until it is bought, White is open, and the screen has no back button.
		Assert.Equal("Green2_disabled", TextureOf("Green2"));
		Assert.Equal("White", TextureOf("White"));
		Assert.False(Shown("back"));
		// A colour click tints the teeth at once. One frame later the screen is gone and the Chair
		// is back.
		Click(Blue2);
		Assert.Equal("(0.267, 0.894, 1.129, 1)", Find<Renderer>("teeth").material.color.ToString());
		Do("wait 0.1");
		Assert.False(Shown("Colorscreen(Clone)"));
		Assert.True(Shown("Chair"));
		Click(DecorationButton);
		Do("wait 0.1");
		Assert.True(Shown("Colorscreen(Clone)"));
	}

	[Fact]
	public void LockedColourOpensThePopupAndBuyingItUnlocksIt()
	{
		EnterLevel(7, "TOOL8");
		Click(DecorationButton);
		Do("wait 0.1");
		// A locked colour swaps the colour screen for the popup with picture 12. Cancel leaves the
		// colour locked.
		Click(Green2);
		Do("show");
		Assert.True(IsDrawn("BuyItemImageArray[12]"));
		Assert.False(Shown("Colorscreen(Clone)"));
		Click(Cancel);
		Do("wait 0.1");
		Assert.Equal("Green2_disabled", TextureOf("Green2"));

		Click(Green2);
		Click(Buy);
		Do("wait 0.6");
		Assert.True(Shown("CoinsBuy(Clone)"));

		// From 300 coins Green2 is paid: 300 - 250 leaves 50. Its texture is then enabled and a
		// click tints the teeth with it.
		Start(null);
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 300);
		EnterLevel(7, "TOOL8");
		Click(DecorationButton);
		Do("wait 0.1");
		Click(Green2);
		Click(Buy);
		Do("wait 0.6");
		Assert.Equal(50, PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
		Assert.Equal("Green2", TextureOf("Green2"));
		Click(Green2);
		Assert.Equal("(0.286, 1, 0.196, 1)", Find<Renderer>("teeth").material.color.ToString());
	}

	[Fact]
	public void DecorationBackReturnsToTheLevelWithTheToolsAnswering()
	{
		EnterLevel(7, "TOOL9");
		Click(ColourButton);
		Do("wait 0.1");
		Assert.True(Shown("decorationbg(Clone)") && Shown("DecorationScreenManager(Clone)"));
		// The back item logs at once, but the decoration screen stays past 0.3 s and is gone with
		// its managers by 0.6 s.
		Assert.Contains("12345----- In Derived class event handle : back", Click(BackItem));
		Do("wait 0.3");
		Assert.True(Shown("decorationbg(Clone)"));
		Do("wait 0.3");
		Assert.False(Shown("decorationbg(Clone)") || Shown("DecorationScreenManager(Clone)") || Shown("subscreen manager(Clone)"));
		Assert.True(Shown("Chair"));
		Click(ColourButton);
		Do("wait 0.1");
		Assert.True(Shown("decorationbg(Clone)"));
	}

	[Fact]
	public void OverlayBackLoadsTheLevelScreenOnlyUnderAScreenManager()
	{
		EnterLevel(1);
		GameObject screen = GameObject.Find("FirstLevel1(Clone)");
		// An overlay parented under ScreenManager answers back by replacing the level screen, so
		// the old FirstLevel1(Clone) is destroyed and a new one is shown.
		GameObject overlay = (GameObject)Object.Instantiate(Find<Tray>("FirstLevel1").subscreenmanager1);
		overlay.transform.parent = GameObject.Find("ScreenManager").transform;
		Do("wait 0.1");
		Assert.Contains("----- In Derived class event handle : back", Click(BackItem));
		Assert.False(screen);
		Assert.True(Shown("FirstLevel1(Clone)"));

		Object.Destroy(overlay);
		// The subtatar clone sits at the root and does not answer back. Destroy removes the
		// earlier overlay only at the end of the frame.
		Object.Instantiate(Find<Tray>("FirstLevel1").subtatar);
		Do("wait 0.1");
		Assert.DoesNotContain("----- In Derived class event handle : back", Click(BackItem));
	}

	[Fact]
	public void TimerShowsMinutesAndSecondsWhileItRuns()
	{
		EnterLevel(1);
		GameManager timer = Find<GameManager>("Timer");
		// With the timer stopped, no label starting with 0 is drawn. Running, it shows 00:01, and
		// 61 s later 1 + 61 = 62 s reads 01:02.
		timer.runTimer = false;
		Do("show");
		Assert.DoesNotContain(Engine.Draws, draw => draw.what.StartsWith("\"0"));
		timer.runTimer = true;
		Do("show");
		Assert.True(IsDrawn("\"00:01\""));
		Do("wait 61", "show");
		Assert.True(IsDrawn("\"01:02\""));
	}

	[Fact]
	public void TheLayoutScalesToAnotherScreenSize()
	{
		// At 640x960 the rects are twice the 320x480 ones. For example, image2 at 70.9 372 25 90
		// becomes 141.8 744 50 180, and tool2 at 48.5 361 83.71 280.98 becomes 97 722 167.42
		// 561.96.
		Start(null, 640, 960);
		EnterLevel(1);
		Do("press " + Tool2);
		Assert.True(Shown("Dirtteeth(Clone)"));
		Do("release " + Tool2, "show");
		Assert.Equal(new Rect(141.8f, 744f, 50f, 180f).ToString(), Drawn("image2").rect.ToString());
		Assert.Equal(new Rect(97f, 722f, 167.42f, 561.96f).ToString(), Drawn("tool2").rect.ToString());
		Find<Tools>("FirstLevel1").resetAllThingsofGame();
		Do("show");
		Assert.Equal(new Rect(20f, 160f, 100f, 100f).ToString(), Drawn("decorationbutton").rect.ToString());
	}
}
