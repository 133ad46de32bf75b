/*
 * Checks the main menu on a fresh player: the defaults a first launch writes, the bonus coins and
 * their countdown, the Play, Restart, Remove Ads and More Games buttons, the bridge's replies and
 * the backdrop. Tests move the clock by writing earlier or later round-trip times into the prefs
 * and waiting a frame.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	Mainpagescript Page => Find<Mainpagescript>("Menu");
	static string Coins => Find<GUIText>("TotalCoinCountTxt").text;
	static string Countdown => Find<GUIText>("BonusTimeTxt").text;

	[Fact]
	public void FirstLaunchWritesTheDefaultsOnceAndTheProgressOutlastsARun()
	{
		// A first launch gives 200 coins. Colours up to 3, decoration 10 and tools 1, 2 and 7 are
		// open, and Tool3 is priced at 500.
		Assert.Equal("200", Coins);
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED3"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED4"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOTAL_DECORATION_OPEN10"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_DECORATION_OPEN11"));
		Assert.Equal(new[] { "TRUE", "TRUE", "FALSE", "TRUE", "FALSE" }, new[] { 1, 2, 3, 7, 8 }.Select(n => PlayerPrefs.GetString("TOOL" + n)));
		Assert.Equal(500, PlayerPrefs.GetInt("TOOL3PRICE"));

		// Prefs kept in a file outlast the player: the first run's bonus, 200 + 10, is there when
		// the second run loads the file.
		string file = Path.GetTempFileName();
		try
		{
			Start(file);
			Click(Bonus);
			Do("wait 1");
			Start(file);
			Assert.Equal("210", Coins);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void BonusIsPaidFiveCoinsAFrameThenWaits()
	{
		Assert.NotEqual(1f, GameObject.Find("BonusCoinsBaseBtn").transform.localScale.x);
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			// The times are stored in one language and read in another.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			Click(Bonus);
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			Assert.Equal("200", Coins);
			// The bonus is paid 5 coins a frame: 205 after one frame, then 210. After that the
			// countdown restarts at 02:00, the button's animation stops and a second click pays
			// nothing.
			Do("wait 0.05");
			Assert.Equal("205", Coins);
			Do("wait 0.5");
			Assert.Equal("210", Coins);
			Assert.Equal("02:00", Countdown);
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
		Assert.Equal(0, Page.BonusCoinsToAdd);
		Assert.False(Find<ButtonAnimation1>("BonusCoinsBaseBtn").enabled);
		Click(Bonus);
		Do("wait 0.5");
		Assert.Equal("210", Coins);
	}

	[Theory]
	[InlineData(0, 10)]
	[InlineData(3, 20)]
	[InlineData(5, 30)]
	[InlineData(7, 40)]
	[InlineData(9, 50)]
	[InlineData(30, 50)]
	[InlineData(90, 50)]
	[InlineData(-2, 0)]
	public void BonusGrowsWithTheMinutesWaited(int minutes, int bonus)
	{
		// The bonus grows with the minutes waited: 10 at 0, 20 at 3, 30 at 5, 40 at 7 and 50 from
		// 9 on. A time 2 minutes ahead gives 0, and the bonus coin then does not rotate.
		PlayerPrefs.SetString("BONUS_FIXED_TIME", DateTime.Now.AddMinutes(-minutes).AddSeconds(-1).ToString("o"));
		Do("wait 0.05");
		Assert.Equal(bonus, Page.BonusCoinsToAdd);
		Assert.Equal(bonus > 0 ? 1 : 0, Find<coinRotate>("BonusCoin").GetCoinRorationFlag());
	}

	[Fact]
	public void CountdownLabelShowsMinutesAndSecondsLeft()
	{
		// 65.5 s ahead reads 01:05, in whole seconds. A time already past reads 00:00, not a
		// negative value.
		PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", DateTime.Now.AddSeconds(65.5).ToString("o"));
		Do("wait 0.05");
		Assert.Equal("01:05", Countdown);
		PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", DateTime.Now.AddSeconds(-30).ToString("o"));
		Do("wait 0.05");
		Assert.Equal("00:00", Countdown);
	}

	[Fact]
	public void PlayLoadsTheLevelSelectionHalfASecondLater()
	{
		// At 0.3 s the menu is still up; by 0.6 s the level selection is loaded and the menu is
		// gone.
		Click(Play);
		Do("wait 0.3");
		Assert.True(Shown("Menu"));
		Assert.Contains("[scene] LevelSelection", Do("wait 0.3"));
		Assert.False(Shown("Menu"));
		Assert.True(Shown("CharacterSelection(Clone)"));
	}

	[Fact]
	public void RestartPulsesThenAsksAndNoClosesTheQuestion()
	{
		Click(Restart);
		Do("wait 0.05");
		// Restart scales the button to 1.2, then after about 0.35 s it is back at 1 and the
		// question is asked. No closes the question without resetting.
		Assert.Equal(1.2f, GameObject.Find("GameRestart").transform.localScale.x, 3);
		Assert.False(Shown("YesBtn"));
		Do("wait 0.3");
		Assert.True(Shown("YesBtn") && Shown("NoBtn") && Shown("ResetBase") && Shown("WantToResetTxt"));
		Assert.Equal(1f, GameObject.Find("GameRestart").transform.localScale.x, 3);
		PlayerPrefs.SetString("TOOL3", "TRUE");
		Click(No);
		Assert.False(Shown("YesBtn"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("TOOL3"));
	}

	[Fact]
	public void ResetWritesTheDefaultsAgainButKeepsCoinsBonusTimesAndAdRemoval()
	{
		PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 777);
		PlayerPrefs.SetInt("REMOVE_ADS", 1);
		PlayerPrefs.SetString("TOOL3", "TRUE");
		PlayerPrefs.SetString("TOTAL_COLOR_OPENED9", "TRUE");
		string fixedTime = PlayerPrefs.GetString("BONUS_FIXED_TIME");
		Click(Restart);
		Do("wait 0.3");
		// While the question is open, Remove Ads does not reach the bridge.
		Assert.DoesNotContain(Click(RemoveAds), line => line.StartsWith("[bridge]"));
		Click(Yes);
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOOL3"));
		Assert.Equal("FALSE", PlayerPrefs.GetString("TOTAL_COLOR_OPENED9"));
		Assert.Equal(777, PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS"));
		Assert.Equal(1, PlayerPrefs.GetInt("REMOVE_ADS"));
		Assert.Equal(fixedTime, PlayerPrefs.GetString("BONUS_FIXED_TIME"));
		Assert.Equal("777", Coins);
		Assert.False(Shown("YesBtn"));
		Assert.Contains("[bridge] InAppNonConsumable 0", Click(RemoveAds));
	}

	[Fact]
	public void RemoveAdsUnpaidStaysAndMayBeTriedAgainPaidHidesTheButton()
	{
		// The stub bridge answers unpaid, so the button stays. PaidBridge answers paid, which
		// hides the button and stores REMOVE_ADS 1.
		Assert.Contains("[bridge] InAppNonConsumable 0", Click(RemoveAds));
		Assert.True(Shown("RemoveAdsBtn"));
		Assert.Contains("[bridge] InAppNonConsumable 0", Click(RemoveAds));
		Assert.Equal(0, PlayerPrefs.GetInt("REMOVE_ADS"));

		ExternalInterfaceHandler.Instance = new PaidBridge();
		Click(RemoveAds);
		Assert.False(Shown("RemoveAdsBtn"));
		Assert.Equal(1, PlayerPrefs.GetInt("REMOVE_ADS"));
	}

	[Fact]
	public void BannerMoreGamesAndTheExitAdReachTheBridge()
	{
		// The banner is requested at start with an empty id, hence the trailing space.
		Assert.Contains("[bridge] Show_Banner_Bottom_Ads ", Printed);
		Assert.Contains("[bridge] MoreGames ", Click(More));
		Assert.Contains("[bridge] showExitAd ", Do("key escape"));
	}

	[Fact]
	public void VideoAdReplyOpensThePopupOrGrantsTheBonus()
	{
		// A "true" reply opens the video popup, which blocks More Games until settouchenable. A
		// "false" reply grants the bonus.
		Page.IsVideoAdAvailable(eEXTERNAL_REQ_TYPE.MoreGames, string.Empty, "true");
		Assert.True(Shown("VideoAdsPopUp"));
		Assert.DoesNotContain("[bridge] MoreGames ", Click(More));
		Page.settouchenable();
		Assert.Contains("[bridge] MoreGames ", Click(More));

		Page.IsVideoAdAvailable(eEXTERNAL_REQ_TYPE.MoreGames, string.Empty, "false");
		Do("wait 0.5");
		Assert.Equal("210", Coins);
	}

	[Fact]
	public void BackgroundLoopsItsClipBehindTheSeasonsBackdrop()
	{
		Assert.Contains("[sound] background", Printed);
		Assert.True(Find<AudioSource>("Background").loop);
		Do("show");
		// The backdrop slightly overhangs the 320x480 screen. Its texture is tex2 from April on
		// and tex before that.
		Assert.Equal(new Rect(-3, -4, 324, 484).ToString(), Drawn(DateTime.Now.Month >= 4 ? "tex2" : "tex").rect.ToString());
	}
}
