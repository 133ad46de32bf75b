/*
 * Drives the main menu of a Unity game: it seeds every saved default on a fresh install, runs a
 * timed bonus-coin reward, and routes taps on the menu buttons. Each frame, Update does one of two
 * things. If no bonus is being paid out, it recomputes the bonus amount and its countdown text
 * from two stored timestamps. After the bonus coin is tapped, it instead moves that amount into
 * the stored coin total five at a time. The m_bFor* flags gate the Play, restart, remove-ads and
 * bonus buttons while the reset confirmation is up, and m_bVideoads blocks every tap while a
 * video-ad popup is shown. Exit-ad, more-games and purchase requests go out through
 * ExternalInterfaceHandler, and RemoveAds receives the purchase reply.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Menu taps arrive through the OnSelectedEvent override of GUIItemsManager, whose Init is called
/// first in Start.
/// </summary>
public class Mainpagescript : GUIItemsManager
{
	public GameObject BonusCoinsBaseBtn;
	public GameObject BonusCoin;
	public GameObject m_GObonusCoinAnim;
	/// <summary>
	/// Only one instance of the coin animation prefab is kept: each grant destroys the previous
	/// instance before creating the next.
	/// </summary>
	private GameObject bonusCoinAnim;
	public GameObject BonusText;
	public GameObject TotalCoinCountTxt;
	public GameObject BonusTimeTxt;

	/// <summary>
	/// True while a granted bonus is being moved into the coin total by Update; while set, Play
	/// taps are ignored and the bonus is not recomputed.
	/// </summary>
	private bool m_bCoinAdd;
	/// <summary>
	/// Coins still to grant. CheckBonusCoinAndSetCoinStatus sets it on every idle frame to 0 or 10
	/// to 50 in steps of 10, and Update counts it down by 5 per frame once m_bCoinAdd is set.
	/// </summary>
	private int m_iTotalCoinAdd;
	private int m_iUpdateCount;
	private int m_iCoinAddition;
	/// <summary>
	/// Set while the video-ad popup is shown; OnSelectedEvent drops every tap until settouchenable
	/// or a not-available reply clears it.
	/// </summary>
	private bool m_bVideoads;

	public AudioClip buttonclip;

	public GameObject Soundhandler;
	public GameObject GameSceneHandelor;

	public GameObject _playbutton;
	public GameObject _restartButton;
	public GameObject _removeAdsbutton;
	public GameObject YesBtnGO;
	public GameObject NoBtnGO;
	public GameObject ResetBaseGO;
	public GameObject WantToResetTxtGO;
	public GameObject more;

	/// <summary>
	/// Gates for the Play, restart, remove-ads and bonus buttons. GameRestart clears all four while
	/// the reset confirmation is up, and YesBtn or NoBtn set them back.
	/// </summary>
	private bool m_bForPlay;
	private bool m_bForRestart;
	private bool m_bremoveAds;
	private bool m_bForBonusCoin;

	/// <summary>
	/// Holds the scale actions of a running button pulse; while it is non-null no new pulse starts,
	/// and the pulse's callback destroys it and sets it back to null.
	/// </summary>
	private GameObject animationHolder1 = null;
	/// <summary>
	/// Public copy of the bonus amount last computed by CheckBonusCoinAndSetCoinStatus.
	/// </summary>
	public int BonusCoinsToAdd;
	private int coinUpdater;

	private float animScaleX_menu = 0.005f;
	private float animScaleY_menu = 0.005f;
	private Vector3 startPosi = new Vector3(0.43f, 0.48f, 10f);
	private Vector3 endPosi = new Vector3(0.56f, 0.96f, 10f);
	float coinMoveSpeed;

	public GameObject g_VideoAdsPopUp;

	void Start()
	{
		Debug.Log("fullscreen adds for stsrt");
		Debug.Log("showing banner ads");
		// SaveAllTheDataAtFirstLaunchOfLevel runs before the coin text is filled, so a fresh
		// install already shows the seeded 200 coins, and the bonus timestamps that Update parses
		// exist before the first frame.
		Init();
		GameObject.Find("BonusCoinsBaseBtn").GetComponent<ButtonAnimation1>().enabled = true;
		SaveAllTheDataAtFirstLaunchOfLevel();
		m_iCoinAddition = 0;
		m_iTotalCoinAdd = 0;
		m_iUpdateCount = 0;
		m_bCoinAdd = false;
		m_bForPlay = true;
		m_bForBonusCoin = true;
		m_bForRestart = true;
		m_bremoveAds = true;
		SetAllTheCoinsCointValue();
		// Font sizes follow screen height, truncated to int; at 1080 pixels high the total's size
		// is 1080/35 = 30.86, so 30.
		TotalCoinCountTxt.GetComponent<GUIText>().fontSize = (int)(Screen.height / 35f);
		BonusText.GetComponent<GUIText>().fontSize = (int)(Screen.height / 48f);
		BonusTimeTxt.GetComponent<GUIText>().fontSize = (int)(Screen.height / 42f);

		// The reset confirmation starts hidden; RestartcallBack shows it.
		YesBtnGO.SetActive(false);
		NoBtnGO.SetActive(false);
		ResetBaseGO.SetActive(false);
		WantToResetTxtGO.GetComponent<GUIText>().fontSize = (int)(Screen.height / 40f);
		WantToResetTxtGO.SetActive(false);

		// A purchase stored earlier keeps the remove-ads button hidden on later launches.
		if (PlayerPrefs.GetInt("REMOVE_ADS") == 1)
		{
			Debug.Log("removeadds start");
			_removeAdsbutton.SetActive(false);
		}

	}

	public void SetAllTheCoinsCointValue()
	{
		TotalCoinCountTxt.GetComponent<GUIText>().text = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();
	}

	/// <summary>
	/// Checks the bonus coin and set coin status.
	/// </summary>
	public void CheckBonusCoinAndSetCoinStatus()
	{
		// The bonus depends on how far now is past BONUS_FIXED_TIME, which a grant sets three
		// minutes ahead. Right after a grant the difference is about -3 minutes, so mins is
		// negative, hours truncates to 0 and the final else gives 0 coins and stops the coin
		// rotating. From 0 to 2 minutes past it gives 10, rising by 10 every two minutes to 50.
		DateTime now = DateTime.Now;

		// The stored value is written with DateTime's ToString and read back with Parse, both in
		// the invariant culture, so a change of the device's language or region between sessions
		// reads it the same.
		DateTime bonusFixedTime = DateTime.Parse(PlayerPrefs.GetString("BONUS_FIXED_TIME"), CultureInfo.InvariantCulture);

		TimeSpan diff = now - bonusFixedTime;
		// Minutes is the signed minute component, 0 to 59 for a positive difference, so whole
		// hours are checked separately.
		int mins = diff.Minutes;
		// Casting truncates toward zero, so any difference between -1 and +1 hour gives 0; for
		// example 5 minutes 30 seconds past gives hours 0, mins 5 and 30 coins.
		int hours = (int)diff.TotalHours;
		if (hours == 0)
		{
			if (mins >= 0 && mins < 2)
			{
				m_iTotalCoinAdd = 10;
				StartCoroutine(CallToCoinRotation(1));
			}
			else if (mins >= 2 && mins < 4)
			{
				m_iTotalCoinAdd = 20;
				StartCoroutine(CallToCoinRotation(1));
			}
			else if (mins >= 4 && mins < 6)
			{
				m_iTotalCoinAdd = 30;
				StartCoroutine(CallToCoinRotation(1));
			}
			else if (mins >= 6 && mins < 8)
			{
				m_iTotalCoinAdd = 40;
				StartCoroutine(CallToCoinRotation(1));
			}
			else if (mins >= 8 && mins < 10)
			{
				m_iTotalCoinAdd = 50;
				StartCoroutine(CallToCoinRotation(1));
			}
			else if (mins >= 10)
			{
				m_iTotalCoinAdd = 50;
				StartCoroutine(CallToCoinRotation(1));
			}
			else
			{
				// Reached only for a negative mins, that is before BONUS_FIXED_TIME; the button
				// animation turned off here is switched back on at the start of the next Update.
				m_iTotalCoinAdd = 0;
				StartCoroutine(CallToCoinRotation(0));
				m_bCoinAdd = false;
				GameObject.Find("BonusCoinsBaseBtn").GetComponent<ButtonAnimation1>().enabled = false;
			}
		}
		// From one hour on the bonus stays at 50 whatever mins is, since mins wraps back to 0 each
		// hour.
		if (hours >= 1)
		{
			m_iTotalCoinAdd = 50;
			StartCoroutine(CallToCoinRotation(1));
			m_bCoinAdd = false;
		}

		BonusCoinsToAdd = m_iTotalCoinAdd;
		// The countdown text uses a separate key, BONUS_HOUR_COUNTER_TIME, which a grant sets two
		// minutes and one second ahead.
		DateTime counterTime = DateTime.Parse(PlayerPrefs.GetString("BONUS_HOUR_COUNTER_TIME"), CultureInfo.InvariantCulture);

		TimeSpan timeLeft = counterTime - DateTime.Now;

		string secondsText;
		string time;
		string minutesText = string.Empty;
		// Minutes and seconds are zero-padded to two digits, so 1 minute 5 seconds left shows
		// 01:05; once the target has passed, the text stays 00:00. Hours are not shown.
		if (timeLeft.TotalSeconds >= 0)
		{
			if (timeLeft.Seconds < 10)
			{
				secondsText = "0" + timeLeft.Seconds.ToString();
			}
			else
			{
				secondsText = timeLeft.Seconds.ToString();
			}
			if (timeLeft.Minutes < 10)
			{
				minutesText = "0" + timeLeft.Minutes.ToString();
			}
			else
			{
				minutesText = timeLeft.Minutes.ToString();
			}
		}
		else
		{
			secondsText = minutesText = "00";
		}

		time = minutesText + ":" + secondsText;
		BonusTimeTxt.GetComponent<GUIText>().text = time;
	}

	/// <summary>
	/// StartCoroutine runs this body up to its yield at once, so the flags change during the call.
	/// Rotate flag 1 marks the bonus as ready, which the BonusCoinsBaseBtn handler and
	/// IsVideoAdAvailable check before granting.
	/// </summary>
	IEnumerator CallToCoinRotation(int val)
	{
		m_bCoinAdd = false;
		m_bForPlay = true;
		BonusCoin.GetComponent<coinRotate>().setCoinRotateFlag(val);
		yield return new WaitForSeconds(0f);
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log("coming");
			// Unity reports the Android back key as Escape; it asks the native side for an exit
			// ad.
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.showExitAd, string.Empty, null);
		}
		// Re-enabled every frame; while no bonus is ready, CheckBonusCoinAndSetCoinStatus disables
		// it again later in this same Update.
		GameObject.Find("BonusCoinsBaseBtn").GetComponent<ButtonAnimation1>().enabled = true;
		if (m_bCoinAdd)
		{
			coinUpdater = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
			// This holds exactly while m_iTotalCoinAdd is above 0. With 20 to grant, four frames
			// add 5 each (15, 10, 5, 0 left) and the fifth frame takes the else branch and ends
			// the transfer.
			if (coinUpdater < m_iTotalCoinAdd + coinUpdater)
			{
				// Each step writes straight to PlayerPrefs and refreshes the total's text from the
				// stored value.
				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", coinUpdater + 5);
				m_iTotalCoinAdd -= 5;
				TotalCoinCountTxt.GetComponent<GUIText>().text = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS").ToString();
			}
			else
			{
				m_iTotalCoinAdd = 0;
				m_iUpdateCount = 0;
				m_bCoinAdd = false;
				// BONUS_COINS_TIME is stored as DateTime.ToBinary ticks, unlike the two
				// culture-invariant timestamps; this class only writes it and carries it across a
				// reset.
				PlayerPrefs.SetString("BONUS_COINS_TIME", DateTime.Now.ToBinary().ToString());
			}

		}
		else if (!m_bCoinAdd)
		{
			if (coinMoveSpeed < 1 && coinMoveSpeed > 0)
			{
				bonusCoinAnim.transform.position = startPosi;
				coinMoveSpeed = 0;
				animScaleX_menu = 0.005f;
				animScaleY_menu = 0.005f;
				bonusCoinAnim.transform.localScale = new Vector3 (0,0,0);
			}
			// Runs only while no transfer is in progress, so m_iTotalCoinAdd keeps the amount
			// computed on the frame before the tap.
			CheckBonusCoinAndSetCoinStatus();
		}
	}

	/// <summary>
	/// Clears m_bVideoads so OnSelectedEvent accepts taps again; it is public and is not called
	/// from this class.
	/// </summary>
	public void settouchenable()
	{
		print("enable touches---->" + m_bVideoads);
		m_bVideoads = false;
	}

	/// <summary>
	/// Dispatches on the tapped GUIItem's name; names matching no branch are ignored.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
		if (m_bVideoads)
		{
			return;
		}
		Debug.Log("----- In Derived class event handle : " + item.name);
		if (item.name == "Play")
		{
			print("enable touches---->" + m_bVideoads);
			if (m_bCoinAdd)
			{
				return;
			}
			if (!m_bForPlay)
			{
				return;
			}
			// Play waits half a second in executeafterplay, then loads the level-selection scene
			// through callBack.
			StartCoroutine(executeafterplay());
		}
		else if (item.name == "YesBtn")
		{
			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			YesBtnGO.SetActive(false);
			NoBtnGO.SetActive(false);
			ResetBaseGO.SetActive(false);
			WantToResetTxtGO.SetActive(false);
			m_bForBonusCoin = true;
			m_bForPlay = true;
			m_bForRestart = true;
			m_bremoveAds = true;
			// A reset keeps purchases, coins and bonus timestamps. They are read first.
			// FIRST_LAUNCH is then set to 0 so SaveAllTheDataAtFirstLaunchOfLevel rewrites every
			// default, including coins back to 200. The kept values are written back afterwards,
			// and reordering these steps would lose them. BONUS_HOUR_COUNTER_TIME is not kept, so
			// the countdown restarts one second ahead.
			bool removeAdsValue = false;
			if (PlayerPrefs.GetInt("REMOVE_ADS") == 1)
			{
				removeAdsValue = true;
			}
			else
			{
				removeAdsValue = false;
			}
			int totalcoinCollected = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
			string BonusCoinsTime = PlayerPrefs.GetString("BONUS_COINS_TIME");
			string BonusFixed = PlayerPrefs.GetString("BONUS_FIXED_TIME");
			PlayerPrefs.SetInt("FIRST_LAUNCH", 0);
			SaveAllTheDataAtFirstLaunchOfLevel();
			if (removeAdsValue)
			{
				// Rewrites the flag only when it was set before the reset.
				PlayerPrefs.SetInt("REMOVE_ADS", 1);
			}
			PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", totalcoinCollected);
			PlayerPrefs.SetString("BONUS_COINS_TIME", BonusCoinsTime);
			PlayerPrefs.SetString("BONUS_FIXED_TIME", BonusFixed);
			SetAllTheCoinsCointValue();
		}
		else if (item.name == "NoBtn")
		{
			// No only closes the confirmation and re-opens the four gated buttons.
			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			YesBtnGO.SetActive(false);
			NoBtnGO.SetActive(false);
			ResetBaseGO.SetActive(false);
			WantToResetTxtGO.SetActive(false);
			m_bForBonusCoin = true;
			m_bForPlay = true;
			m_bForRestart = true;
			m_bremoveAds = true;
		}
		else if (item.name == "More")
		{
			Debug.Log("more click");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MoreGames, string.Empty, null);
		}
		else if (item.name == "GameRestart")
		{
			// While the confirmation is up, further restart taps are ignored, so pulses and
			// dialogs cannot stack.
			if (!m_bForRestart)
			{
				return;
			}
			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			m_bForBonusCoin = false;
			m_bForPlay = false;
			m_bForRestart = false;
			m_bremoveAds = false;
			Restartbuttonanimation();
		}
		else if (item.name == "RemoveAdsBtn")
		{
			if (!m_bremoveAds)
			{
				return;
			}
			Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			// Non-consumable purchase request with product id "0"; RemoveAds receives the result.
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "0", RemoveAds);
		}
		else if (item.name == "BonusCoinsBaseBtn")
		{
			GameObject.Find("BonusCoinsBaseBtn").GetComponent<ButtonAnimation1>().enabled = true;
			if (!m_bForBonusCoin)
			{
				return;
			}
			// Granting happens only while the rotate flag is 1, set when
			// CheckBonusCoinAndSetCoinStatus found a nonzero amount.
			if(BonusCoin.GetComponent<coinRotate>().GetCoinRorationFlag() == 1)
			{
                // destroy the previous instantiated animation
                if (bonusCoinAnim != null)
                    UnityEngine.Object.Destroy(bonusCoinAnim);

                // Stopping the rotation and setting m_bCoinAdd hands the amount to Update. The new
                // BONUS_FIXED_TIME, three minutes ahead, makes the next computed bonus 0 until it
                // passes.
                bonusCoinAnim = (GameObject)Instantiate(m_GObonusCoinAnim);
                BonusCoin.GetComponent<coinRotate>().setCoinRotateFlag(0);
                m_bCoinAdd = true;
                m_iUpdateCount = 0;
                m_iCoinAddition = 0;
				PlayerPrefs.SetString("BONUS_FIXED_TIME", DateTime.Now.AddMinutes(3).ToString(CultureInfo.InvariantCulture));
				PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", DateTime.Now.AddMinutes(2).AddSeconds(1).ToString(CultureInfo.InvariantCulture));
			}
		}
	}

	/// <summary>
	/// Handles a video-ad availability reply. "true" shows the popup and blocks input; any other
	/// status grants a ready bonus at once, the same way a BonusCoinsBaseBtn tap does.
	/// </summary>
	public void IsVideoAdAvailable(eEXTERNAL_REQ_TYPE reqType, string requestedId, string status)
	{
		Debug.Log("IsVideoAdAvailable");
		Debug.Log(status);
		if (status == "true")
		{
			m_bVideoads = true;
			print("enable touches---->" + m_bVideoads);
			Debug.Log("ad is available");
			g_VideoAdsPopUp.SetActive(true);
		}
		else
		{
			Debug.Log("video Ad Not available");
			m_bVideoads = false;
			if (BonusCoin.GetComponent<coinRotate>().GetCoinRorationFlag() == 1)
			{
				// destroy the previous instantiated animation
				if (bonusCoinAnim != null)
					UnityEngine.Object.Destroy(bonusCoinAnim);

				bonusCoinAnim = (GameObject)Instantiate(m_GObonusCoinAnim);
				BonusCoin.GetComponent<coinRotate>().setCoinRotateFlag(0);
				m_bCoinAdd = true;
				m_iUpdateCount = 0;
				m_iCoinAddition = 0;
				PlayerPrefs.SetString("BONUS_FIXED_TIME", System.DateTime.Now.AddMinutes(3).ToString(CultureInfo.InvariantCulture));
				PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", System.DateTime.Now.AddMinutes(2).AddSeconds(1).ToString(CultureInfo.InvariantCulture));
			}
		}
	}

	void CoinAddingAnimation()
	{
		coinMoveSpeed = 0f;
        bonusCoinAnim.transform.position = startPosi;
	}

	/// <summary>
	/// Purchase reply for the remove-ads request. "false" re-opens the button, and a successful
	/// non-consumable purchase removes ads. A consumable success or any other status changes
	/// nothing.
	/// </summary>
	void RemoveAds(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		if (receivedStatus == "false")
		{
			m_bremoveAds = true;
		}
		else if (receivedStatus == "true")
		{
			switch (reqType)
			{
			case eEXTERNAL_REQ_TYPE.InAppConsumable:
				break;
			case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
				RevmoveButtonandSetPlayerPrefab();
				break;
			}
		}
	}

	/// <summary>
	/// Stores the purchase so Start hides the button on later launches, and hides it now.
	/// </summary>
	public void RevmoveButtonandSetPlayerPrefab()
	{
		Debug.Log("successs");
		PlayerPrefs.SetInt("REMOVE_ADS", 1);
		_removeAdsbutton.SetActive(false);
	}

	/// <summary>
	/// Pulses the restart button, then shows the reset confirmation. The scale is read from the
	/// object named GameRestart and applied to _restartButton. Steps to 1.2, 0.8 and 1.0 times that
	/// scale, each given 0.05, are passed to a CSequence in that order, followed by
	/// RestartcallBack.
	/// </summary>
	public void Restartbuttonanimation()
	{
		// A second tap while a pulse is running does nothing, since animationHolder1 is still set.
		if (animationHolder1 == null)
		{
			animationHolder1 = new GameObject();
			GameObject go = GameObject.Find("GameRestart");
			Vector3 actorScale = go.transform.localScale;

			if (go != null)
			{
				CScaleTo action1 = animationHolder1.AddComponent<CScaleTo>();
				action1.actionWith(_restartButton, actorScale * 1.2f, 0.05f);

				CScaleTo action2 = animationHolder1.AddComponent<CScaleTo>();
				action2.actionWith(_restartButton, actorScale * 0.8F, 0.05f);

				CScaleTo action3 = animationHolder1.AddComponent<CScaleTo>();
				action3.actionWith(_restartButton, actorScale * 1.0F, 0.05f);

				CCallFunc callbackAction = animationHolder1.AddComponent<CCallFunc>();
				callbackAction.actionWithCallBack(RestartcallBack);

				CSequence sequencer = animationHolder1.AddComponent<CSequence>();
				sequencer.actionWithActions(action1, action2, action3, callbackAction);
				sequencer.runAction();
			}
		}
	}

	public void RestartcallBack()
	{
		// Destroying the holder and nulling the field lets the next pulse start.
		if (animationHolder1)
		{
			Destroy(animationHolder1);
			animationHolder1 = null;
		}
		YesBtnGO.SetActive(true);
		NoBtnGO.SetActive(true);
		ResetBaseGO.SetActive(true);
		WantToResetTxtGO.SetActive(true);
	}

	/// <summary>
	/// Same pulse for the Play button, ending in callBack instead. It shares animationHolder1 with
	/// the restart pulse, so only one of the two can run at a time.
	/// </summary>
	public void buttonanimation()
	{
		if (animationHolder1 == null)
		{
			animationHolder1 = new GameObject();
			GameObject go = GameObject.Find("Play");
			Vector3 actorScale = go.transform.localScale;

			if (go != null)
			{
				CScaleTo action1 = animationHolder1.AddComponent<CScaleTo>();
				action1.actionWith(_playbutton, actorScale * 1.2f, 0.05f);

				CScaleTo action2 = animationHolder1.AddComponent<CScaleTo>();
				action2.actionWith(_playbutton, actorScale * 0.8F, 0.05f);

				CScaleTo action3 = animationHolder1.AddComponent<CScaleTo>();
				action3.actionWith(_playbutton, actorScale * 1.0F, 0.05f);

				CCallFunc callbackAction = animationHolder1.AddComponent<CCallFunc>();
				callbackAction.actionWithCallBack(callBack);

				CSequence sequencer = animationHolder1.AddComponent<CSequence>();
				sequencer.actionWithActions(action1, action2, action3, callbackAction);
				sequencer.runAction();
			}
		}
	}

	public void callBack()
	{
		if (animationHolder1)
		{
			Destroy(animationHolder1);
			animationHolder1 = null;
		}
		// Requires an object named Main Camera that carries GameSceneHandelor.
		GameObject.Find("Main Camera").GetComponent<GameSceneHandelor>().LoadLevelSelectionScene();
	}

	/// <summary>
	/// Saves all the data at first launch of level.
	/// </summary>
	public void SaveAllTheDataAtFirstLaunchOfLevel()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so this runs on a fresh install and
		// again after YesBtn sets FIRST_LAUNCH to 0.
		if (PlayerPrefs.GetInt("FIRST_LAUNCH") == 0)
		{
            NotificationControls();

			PlayerPrefs.SetInt("ADS_COUNT", 0);
			PlayerPrefs.SetInt("FIRST_LAUNCH", 1);
			PlayerPrefs.SetInt("CURRENTGAMELEVELNO", 1);
			PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", 200);
			PlayerPrefs.SetInt("TOTAL_COLLECTED_STARS", 0);

			// Colors 1 to 3 start unlocked and 4 to 10 locked, stored as the strings TRUE and
			// FALSE.
			for (int j = 1; j <= 10; j++)
			{
				string colorKey = "TOTAL_COLOR_OPENED" + j;

				if (j > 3)
					PlayerPrefs.SetString(colorKey, "FALSE");
				else
					PlayerPrefs.SetString(colorKey, "TRUE");
			}

			// Decorations 1 to 10 start unlocked and 11 to 63 locked.
			for (int i = 1; i <= 63; i++)
			{
				string decorationKey = "TOTAL_DECORATION_OPEN" + i;
				if (i > 10)
					PlayerPrefs.SetString(decorationKey, "FALSE");
				else
					PlayerPrefs.SetString(decorationKey, "TRUE");
			}
			// Unlock prices for colors and decorations. Among the tools below, 1, 2 and 7 start
			// enabled, and each locked tool has its own price key.
			PlayerPrefs.SetInt("COLOR_PRICE", 250);
			PlayerPrefs.SetInt("DECORATION_PRICE", 100);

			//set the each tool is enabled or not
			PlayerPrefs.SetString("TOOL1", "TRUE");
			PlayerPrefs.SetString("TOOL2", "TRUE");
			PlayerPrefs.SetString("TOOL3", "FALSE");
			PlayerPrefs.SetInt("TOOL3PRICE", 500);
			PlayerPrefs.SetString("TOOL4", "FALSE");
			PlayerPrefs.SetInt("TOOL4PRICE", 750);
			PlayerPrefs.SetString("TOOL5", "FALSE");
			PlayerPrefs.SetInt("TOOL5PRICE", 800);
			PlayerPrefs.SetString("TOOL6", "FALSE");
			PlayerPrefs.SetInt("TOOL6PRICE", 1750);
			PlayerPrefs.SetString("TOOL7", "TRUE");
			PlayerPrefs.SetString("TOOL8", "FALSE");
			PlayerPrefs.SetInt("TOOL8PRICE", 2000);
			PlayerPrefs.SetString("TOOL9", "FALSE");
			PlayerPrefs.SetInt("TOOL9PRICE", 2250);

			// Per-level star counts for levels 1 to 100.
			PlayerPrefs.SetInt("LEVEL1STARCOUNT", 12);
			PlayerPrefs.SetInt("LEVEL2STARCOUNT", 56);
			PlayerPrefs.SetInt("LEVEL3STARCOUNT", 65);
			PlayerPrefs.SetInt("LEVEL4STARCOUNT", 157);
			PlayerPrefs.SetInt("LEVEL5STARCOUNT", 110);
			PlayerPrefs.SetInt("LEVEL6STARCOUNT", 112);
			PlayerPrefs.SetInt("LEVEL7STARCOUNT", 102);
			PlayerPrefs.SetInt("LEVEL8STARCOUNT", 259);
			PlayerPrefs.SetInt("LEVEL9STARCOUNT", 140);
			PlayerPrefs.SetInt("LEVEL10STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL11STARCOUNT", 148);
			PlayerPrefs.SetInt("LEVEL12STARCOUNT", 97);
			PlayerPrefs.SetInt("LEVEL13STARCOUNT", 210);
			PlayerPrefs.SetInt("LEVEL14STARCOUNT", 30);
			PlayerPrefs.SetInt("LEVEL15STARCOUNT", 192);
			PlayerPrefs.SetInt("LEVEL16STARCOUNT", 91);
			PlayerPrefs.SetInt("LEVEL17STARCOUNT", 57);
			PlayerPrefs.SetInt("LEVEL18STARCOUNT", 84);
			PlayerPrefs.SetInt("LEVEL19STARCOUNT", 60);
			PlayerPrefs.SetInt("LEVEL20STARCOUNT", 42);
			PlayerPrefs.SetInt("LEVEL21STARCOUNT", 32);
			PlayerPrefs.SetInt("LEVEL22STARCOUNT", 29);
			PlayerPrefs.SetInt("LEVEL23STARCOUNT", 100);
			PlayerPrefs.SetInt("LEVEL24STARCOUNT", 71);
			PlayerPrefs.SetInt("LEVEL25STARCOUNT", 32);
			PlayerPrefs.SetInt("LEVEL26STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL27STARCOUNT", 148);
			PlayerPrefs.SetInt("LEVEL28STARCOUNT", 49);
			PlayerPrefs.SetInt("LEVEL29STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL30STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL31STARCOUNT", 345);
			PlayerPrefs.SetInt("LEVEL32STARCOUNT", 74);
			PlayerPrefs.SetInt("LEVEL33STARCOUNT", 82);
			PlayerPrefs.SetInt("LEVEL34STARCOUNT", 75);
			PlayerPrefs.SetInt("LEVEL35STARCOUNT", 160);
			PlayerPrefs.SetInt("LEVEL36STARCOUNT", 109);
			PlayerPrefs.SetInt("LEVEL37STARCOUNT", 148);
			PlayerPrefs.SetInt("LEVEL38STARCOUNT", 120);
			PlayerPrefs.SetInt("LEVEL39STARCOUNT", 96);
			PlayerPrefs.SetInt("LEVEL40STARCOUNT", 97);
			PlayerPrefs.SetInt("LEVEL41STARCOUNT", 91);
			PlayerPrefs.SetInt("LEVEL42STARCOUNT", 110);
			PlayerPrefs.SetInt("LEVEL43STARCOUNT", 48);
			PlayerPrefs.SetInt("LEVEL44STARCOUNT", 47);
			PlayerPrefs.SetInt("LEVEL45STARCOUNT", 62);
			PlayerPrefs.SetInt("LEVEL46STARCOUNT", 170);
			PlayerPrefs.SetInt("LEVEL47STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL48STARCOUNT", 186);
			PlayerPrefs.SetInt("LEVEL49STARCOUNT", 52);
			PlayerPrefs.SetInt("LEVEL50STARCOUNT", 134);
			PlayerPrefs.SetInt("LEVEL51STARCOUNT", 39);
			PlayerPrefs.SetInt("LEVEL52STARCOUNT", 105);
			PlayerPrefs.SetInt("LEVEL53STARCOUNT", 17);
			PlayerPrefs.SetInt("LEVEL54STARCOUNT", 60);
			PlayerPrefs.SetInt("LEVEL55STARCOUNT", 94);
			PlayerPrefs.SetInt("LEVEL56STARCOUNT", 31);
			PlayerPrefs.SetInt("LEVEL57STARCOUNT", 54);
			PlayerPrefs.SetInt("LEVEL58STARCOUNT", 19);
			PlayerPrefs.SetInt("LEVEL59STARCOUNT", 120);
			PlayerPrefs.SetInt("LEVEL60STARCOUNT", 89);
			PlayerPrefs.SetInt("LEVEL61STARCOUNT", 152);
			PlayerPrefs.SetInt("LEVEL62STARCOUNT", 111);
			PlayerPrefs.SetInt("LEVEL63STARCOUNT", 120);
			PlayerPrefs.SetInt("LEVEL64STARCOUNT", 75);
			PlayerPrefs.SetInt("LEVEL65STARCOUNT", 121);
			PlayerPrefs.SetInt("LEVEL66STARCOUNT", 48);
			PlayerPrefs.SetInt("LEVEL67STARCOUNT", 65);
			PlayerPrefs.SetInt("LEVEL68STARCOUNT", 175);
			PlayerPrefs.SetInt("LEVEL69STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL70STARCOUNT", 92);
			PlayerPrefs.SetInt("LEVEL71STARCOUNT", 94);
			PlayerPrefs.SetInt("LEVEL72STARCOUNT", 52);
			PlayerPrefs.SetInt("LEVEL73STARCOUNT", 87);
			PlayerPrefs.SetInt("LEVEL74STARCOUNT", 80);
			PlayerPrefs.SetInt("LEVEL75STARCOUNT", 68);
			PlayerPrefs.SetInt("LEVEL76STARCOUNT", 65);
			PlayerPrefs.SetInt("LEVEL77STARCOUNT", 200);
			PlayerPrefs.SetInt("LEVEL78STARCOUNT", 105);
			PlayerPrefs.SetInt("LEVEL79STARCOUNT", 168);
			PlayerPrefs.SetInt("LEVEL80STARCOUNT", 50);
			PlayerPrefs.SetInt("LEVEL81STARCOUNT", 86);
			PlayerPrefs.SetInt("LEVEL82STARCOUNT", 98);
			PlayerPrefs.SetInt("LEVEL83STARCOUNT", 85);
			PlayerPrefs.SetInt("LEVEL84STARCOUNT", 100);
			PlayerPrefs.SetInt("LEVEL85STARCOUNT", 71);
			PlayerPrefs.SetInt("LEVEL86STARCOUNT", 149);
			PlayerPrefs.SetInt("LEVEL87STARCOUNT", 133);
			PlayerPrefs.SetInt("LEVEL88STARCOUNT", 79);
			PlayerPrefs.SetInt("LEVEL89STARCOUNT", 250);
			PlayerPrefs.SetInt("LEVEL90STARCOUNT", 44);
			PlayerPrefs.SetInt("LEVEL91STARCOUNT", 220);
			PlayerPrefs.SetInt("LEVEL92STARCOUNT", 121);
			PlayerPrefs.SetInt("LEVEL93STARCOUNT", 92);
			PlayerPrefs.SetInt("LEVEL94STARCOUNT", 145);
			PlayerPrefs.SetInt("LEVEL95STARCOUNT", 111);
			PlayerPrefs.SetInt("LEVEL96STARCOUNT", 47);
			PlayerPrefs.SetInt("LEVEL97STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL98STARCOUNT", 100);
			PlayerPrefs.SetInt("LEVEL99STARCOUNT", 124);
			PlayerPrefs.SetInt("LEVEL100STARCOUNT", 110);

			// The bonus timestamps are set to now. The first Update therefore finds the bonus 0
			// minutes past BONUS_FIXED_TIME and offers 10 coins at once, and the countdown shows
			// 00:00 within a second.
			PlayerPrefs.SetString("BONUS_COINS_TIME", DateTime.Now.ToBinary().ToString());
			PlayerPrefs.SetString("BONUS_FIXED_TIME", System.DateTime.Now.AddMinutes(0).ToString(CultureInfo.InvariantCulture));
			PlayerPrefs.SetString("BONUS_HOUR_COUNTER_TIME", System.DateTime.Now.AddMinutes(0).AddSeconds(1).ToString(CultureInfo.InvariantCulture));
		}
	}

    private void NotificationControls ()
    {
    }

	/// <summary>
	/// The half-second delay comes before the scene load, and the tap sound is played after
	/// callBack returns.
	/// </summary>
	IEnumerator executeafterplay()
	{
		yield return new WaitForSeconds(0.5f);
		callBack();
		Soundhandler.GetComponent<SoundhadlerScr>().playSoundEfeect(0);
	}
}
