using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the player on fresh prefs, behind every lock, and types commands into it as a user
/// would. A test fails on any error the frames logged.
/// </summary>
public abstract class GameTest : IDisposable
{
	// Places in the 320x480 layout, from the top left.
	protected const string Play = "160 225", Restart = "50 430", RemoveAds = "160 430", More = "270 430", Bonus = "80 45", Yes = "110 310", No = "210 310";
	protected const string Back = "50 430", Forward = "270 430", Steven = "160 340";
	protected const string Tool1 = "20 400", Tool2 = "83 417", Tool3 = "115 417", Tool4 = "155 417", Tool7 = "256 420", Tool8 = "99 420";
	protected const string DecorationButton = "35 105", ColourButton = "285 105", Buy = "178 382", Cancel = "240 97", BackItem = "40 30";
	protected const string White = "45 175", Blue2 = "103 175", Green2 = "219 175";

	protected readonly List<string> Printed = new List<string>();
	Player m_game;

	protected GameTest()
	{
		Start(null);
	}

	protected void Start(string prefsFile, int width = 320, int height = 480)
	{
		Screen.width = width;
		Screen.height = height;
		ExternalInterfaceHandler.Instance = new ExternalInterfaceHandler();
		m_game = new Player(prefsFile);
		Do("wait 0.1");
	}

	protected List<string> Do(params string[] commands)
	{
		List<string> output = commands.SelectMany(m_game.Run).ToList();
		Printed.AddRange(output);
		return output;
	}

	protected List<string> Click(string place) => Do("click " + place);

	/// <summary>From the main menu through Play and Steven into the level, at this level number.</summary>
	protected void EnterLevel(int levelNo, params string[] bought)
	{
		PlayerPrefs.SetInt("CURRENTGAMELEVELNO", levelNo);
		foreach (string key in bought)
		{
			PlayerPrefs.SetString(key, "TRUE");
		}
		Click(Play);
		Do("wait 0.6");
		Click(Steven);
		Do("wait 0.1");
	}

	protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	protected static bool Shown(string name) => GameObject.Find(name);
	protected static string TextureOf(string name) => GameObject.Find(name).guiTexture.texture.name;
	protected static GUIDraw Drawn(string what) => Engine.Draws.Single(draw => draw.what == what);
	protected static bool IsDrawn(string what) => Engine.Draws.Any(draw => draw.what == what);

	public void Dispose()
	{
		Screen.width = 320;
		Screen.height = 480;
		Assert.DoesNotContain(Printed, line => line != null && line.StartsWith("[error]"));
	}
}

/// <summary>A bridge that answers every purchase paid, as the phone would after a real payment.</summary>
public class PaidBridge : ExternalInterfaceHandler
{
	public override void SendRequest(eEXTERNAL_REQ_TYPE reqType, string requestedId, ExternalInterfaceCallback callback)
	{
		callback(reqType, requestedId, "true");
	}
}
