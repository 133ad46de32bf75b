/*
 * An IMGUI pop-up that offers one locked item and settles its purchase against coin totals kept in
 * PlayerPrefs. One of three Display methods picks the item, sets exactly one mode flag, builds the
 * balance and price text and tears down the screen behind it. OnGUI draws the pop-up while the
 * show flag is set. A Buy click starts a coroutine that, after half a second, hides the pop-up and
 * raises m_bbuyItem. The three check methods, called on every OnGUI pass, then let only the one
 * matching the mode flag either deduct and unlock or open the coin shop. Update gives pressed
 * buttons a shrink animation, and ResolutionHelper scales the 320x480 layout to the screen.
 */
using UnityEngine;
using System;
using System.Collections;                  

public class InAppPurcheseScript : MonoBehaviour {
	
	/// <summary>
	/// Every call into StevenFace goes through this object's component, so it must carry one.
	/// </summary>
	public GameObject SteavenFaceGO;
	/// <summary>
	/// Prefab instantiated when the balance is short, then told to load the "CoinsBuy" screen.
	/// </summary>
	public GameObject BuyCoinsGO;
    
	GameObject BuyCoinPopupGo;

	GameObject screen;

	/// <summary>
	/// Prefab instantiated to bring back the colour or decoration screen through its ScreenManager.
	/// </summary>
	public GameObject subsreen;

	GUISkin skin;
	
	/// <summary>
	/// Gates all pop-up drawing in OnGUI. The Display methods set it; Cancel, the buy coroutine and
	/// SetPurchesePopUpFAlse clear it.
	/// </summary>
	bool m_bshowInInAppPopUp = false;
	/// <summary>
	/// Raised by the buy coroutine and consumed by the check methods, which clear it in both
	/// branches so one click settles only one purchase.
	/// </summary>
	bool m_bbuyItem = false;
	
	int m_iNoOfCoins;
	
	/// <summary>
	/// Tools are 1-based, so tool 1 uses image index 0. The number also becomes the suffix of the
	/// PlayerPrefs unlock keys.
	/// </summary>
	int m_iItemNo;
	
	/// <summary>
	/// Each Display method sets exactly one of these. They choose which check method acts and which
	/// screen Cancel reopens.
	/// </summary>
	bool m_bForTool = false;
	bool m_bForColor = false;
	bool m_bForDecoration = false;

	//InApp Buy Btn
	public GUIStyle InAppBuyStyle;
	public GUIStyle InAppCancleStyle;
	public Texture2D InAppBg;
	public Rect InAppBGRect;
	
	
	public Texture2D InApptransparentBg;
	public Rect InApptransparentBgRect;
	
	//Tool Image
	public Texture2D[] BuyItemImageArray;
	public Rect[] BuyitemRectArray;
	private Texture2D BuyItemImage;
	public Rect buyItemRect;

	//Coins
	public Rect TotalCoinsRect;
	public GUIStyle TotalCoinsStyle;

	public Rect RequiredCoinsRect;
	public GUIStyle RequiredCoinsStyle;

	int m_iToolPrice ;
	int m_iTotalCoins;

	int m_fontSize;

	/// <summary>
	/// Holds the price message shown in the pop-up.
	/// </summary>
	string m_sToolPrice;
	string m_sTotalCoins;

	Texture2D InappButTex;	

	Texture2D InAppCancleBut;
	
	/// <summary>
	/// Live size of the Buy button. Update scales it to 80% on press and restores
	/// buyButtonOriginalSize on release.
	/// </summary>
	Vector2 buyButtonSize;
    Vector2 buyButtonOriginalSize;
	
	Vector2 cancelButtonSize;
    Vector2 cancelButtonOriginalSize;


	/// <summary>
	/// Fixed at full size in Start and used only for hover tests, so it does not follow the shrink
	/// animation.
	/// </summary>
	Rect buyButtonRect;
	Rect cancelButtonRect;


    bool m_bMouseOverBuyButton = false;
    bool m_bMouseOverCancelButton = false;

	public Font gothic;
	public Font normal;

	public Font yourfont;
	
	void Start() {
		buyButtonSize.x=100;
		buyButtonSize.y=35;

		buyButtonOriginalSize = buyButtonSize;

		// On a 320x480 screen this stays (110,365,100,35); on 640x960 it becomes (220,730,200,70).
		buyButtonRect = ResolutionHelper ( new Rect((110), (365), buyButtonSize.x, buyButtonSize.y));

		cancelButtonSize.x=40;
		cancelButtonSize.y=45;

		cancelButtonOriginalSize = cancelButtonSize;

		cancelButtonRect = ResolutionHelper ( new Rect((220), (75), cancelButtonSize.x, cancelButtonSize.y));

		m_bForTool = false;
		m_bForColor = false;
		m_bForDecoration = false;

		m_bshowInInAppPopUp = false;
		m_bbuyItem = false;

		m_sToolPrice = string.Empty;
		m_sTotalCoins = string.Empty;

		// Requires BuyItemImageArray to have at least one entry, or Start throws.
		BuyItemImage = BuyItemImageArray[0];
		// Integer division, so a 480-pixel-wide screen gives size 32.
		m_fontSize = Screen.width/15;
	}
	
	public void DisplaypopUpForInAppPurchese(int ToolNo)
	{
		m_iItemNo = ToolNo;
		
		m_bshowInInAppPopUp = true;

		m_bForTool = true;
		m_bForColor = false;
		m_bForDecoration = false;

		m_fontSize = Screen.width/15;

		// ToolNo 0 would index -1 and throw, so callers must pass 1 or more.
		BuyItemImage = BuyItemImageArray[m_iItemNo-1];
		buyItemRect = BuyitemRectArray[m_iItemNo-1];

	    m_iTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");

		m_sTotalCoins = "You have \n" + m_iTotalCoins.ToString() + "\nTulips";

		//TOOL1PRICE
		
		// For tool 3 the key is "TOOL3PRICE". A key that was never saved reads as 0.
		m_sToolPrice = "TOOL" + m_iItemNo + "PRICE";

		int iToolsPrice = PlayerPrefs.GetInt(m_sToolPrice);

		m_sToolPrice = "Need " + iToolsPrice.ToString() + " tulips\nto use the tool";


		// Passes false to StevenFace while the pop-up is up; Cancel and a successful tool purchase
		// pass true back.
		SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
	}
	
	//Color
	public void DisplaypopUpForInAppPurcheseColor(int ColorNo)
	{
        // Colour images start after the tool images: ColorNo 1 maps to index 9. All colours share
        // rect 9.
        BuyItemImage = BuyItemImageArray[ColorNo + 8];
		buyItemRect = BuyitemRectArray[9]; 

		m_iItemNo = ColorNo;
		
		m_bshowInInAppPopUp = true;
		
		m_bForTool = false;
		m_bForColor = true;
		m_bForDecoration = false;

		m_fontSize = Screen.width/15;

		m_iTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
		
		m_sTotalCoins = "You Have \n" + m_iTotalCoins.ToString() + "\nTulips";

		

		int iColorPrice = PlayerPrefs.GetInt("COLOR_PRICE");
		m_sToolPrice = "Need " + iColorPrice.ToString() + " tulips\nto use the color";


		SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
        // The second argument is 1 for colour and 2 for decoration throughout this class.
        SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(false, 1);


		// Removes the open subscreen so the pop-up stands alone. Cancel or a purchase instantiates
		// a fresh one.
		if(GameObject.Find("subscreen manager(Clone)"))
		{
			Destroy(GameObject.Find("subscreen manager(Clone)"));
		}
	}
	
	public void DisplaypopUpForInAppPurcheseDecoration(int DecorationNo)
	{
        // Decoration images follow the colours: DecorationNo 1 maps to index 19. All decorations
        // share rect 10.
        BuyItemImage = BuyItemImageArray[DecorationNo + 18];
		
		buyItemRect = BuyitemRectArray[10]; 
		
		m_iItemNo = DecorationNo;
		
		m_bshowInInAppPopUp = true;
		
		m_bForTool = false;
		m_bForColor = false;
		m_bForDecoration = true;

		m_fontSize = Screen.width/15;

		m_iTotalCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");

		m_sTotalCoins = "You Have \n" + m_iTotalCoins.ToString()+ "\nTulips";

		

		int iDecorationPrice = PlayerPrefs.GetInt("DECORATION_PRICE");
		m_sToolPrice = "Need " + iDecorationPrice.ToString() + " tulips\nto use the decorate";   

		SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
        SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(false, 2);
			
		// Destroys every decoration-screen clone that may be open, each only if present.
		if(GameObject.Find("DecorationScreenManager(Clone)"))
		{
			Destroy(GameObject.Find("DecorationScreenManager(Clone)"));
		}
		if(GameObject.Find("decorationbg(Clone)"))
		{
			Destroy(GameObject.Find("decorationbg(Clone)"));
		}
		
		if(GameObject.Find("subscreen manager(Clone)"))
		{
			Destroy(GameObject.Find("subscreen manager(Clone)"));
		}
		if(GameObject.Find("Decorationscreen(Clone)"))
		{
			Destroy(GameObject.Find("Decorationscreen(Clone)"));
		}
	}

	/// <summary>
	/// Writes the passed value as is, so a caller can also reshow the pop-up with true.
	/// </summary>
	public void SetPurchesePopUpFAlse(bool boolVal)
	{
	    m_bshowInInAppPopUp = boolVal;
	}

	public void PurcheseCoins(int TotalNoCoins)
	{
	}
	
	
	/// <summary>
	/// Unity calls this several times per frame, once per GUI event. The hover flags and the three
	/// purchase checks run on every pass, even after the pop-up is hidden.
	/// </summary>
	void OnGUI() 
	{
		
		GUI.skin.label.font = gothic;
		
		Event e = Event.current;
		
		// The mouse position is sampled here, and Update reads the result on the next frame to
		// decide whether a press shrinks the button.
		if(buyButtonRect.Contains(e.mousePosition))
		{
			print("mouse position is on Current Button");
			m_bMouseOverBuyButton = true;
		}
		else
		{
			m_bMouseOverBuyButton = false;
		}
		
		if(cancelButtonRect.Contains(e.mousePosition))
		{
			m_bMouseOverCancelButton = true;
		}
		else
		{
			m_bMouseOverCancelButton = false;
		}
		
		
		if(m_bshowInInAppPopUp)
		{	
			// A lower depth draws this GUI above scripts with higher depth values.
			GUI.depth = -15;
			
			TotalCoinsStyle.fontSize = m_fontSize;
			TotalCoinsStyle.font = gothic;
			
			RequiredCoinsStyle.font = gothic;
			RequiredCoinsStyle.fontSize = m_fontSize;
			
			// Draw order sets stacking: dimmed backdrop, then panel, then item image, then labels
			// on top.
			GUI.DrawTexture(ResolutionHelper(InApptransparentBgRect), InApptransparentBg);
			GUI.DrawTexture(ResolutionHelper(InAppBGRect), InAppBg);
			
			GUI.DrawTexture(ResolutionHelper(buyItemRect), BuyItemImage);
				
				GUI.Label(ResolutionHelper(TotalCoinsRect), m_sTotalCoins, TotalCoinsStyle);
				GUI.Label(ResolutionHelper(RequiredCoinsRect), m_sToolPrice, RequiredCoinsStyle);
				
				// The rect is rebuilt from buyButtonSize on every call so the shrink shows. The
				// top-left corner stays put, so the button shrinks toward it.
				if(GUI.Button(ResolutionHelper(new Rect((110), (365),buyButtonSize.x,buyButtonSize.y)), InappButTex, InAppBuyStyle))
				{
					// The purchase is deferred: the pop-up stays visible for 0.5 s before the
					// coroutine raises m_bbuyItem.
					StartCoroutine(inappbuybutton());
					print("BuyBtn Is Clicked");
				}	

				// Cancel hides the pop-up and reopens the colour or decoration screen for those
				// modes. Tool mode only restores the StevenFace flags.
				if(GUI.Button(ResolutionHelper(new Rect((220), (75),cancelButtonSize.x,cancelButtonSize.y)), InAppCancleBut, InAppCancleStyle))
				{
					m_bshowInInAppPopUp = false;
				
					if(m_bForColor == true)
					{
						 screen = Instantiate(subsreen) as GameObject;
					     screen.GetComponent<ScreenManager>().LoadScreen("Colorscreen");
				         SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true, 1);
					}
					
					if(m_bForDecoration == true)
					{
						screen = Instantiate(subsreen) as GameObject;
					    screen.GetComponent<ScreenManager>().LoadScreen("decorationbg");
						 SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true, 2);
					}

					SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(true);
					SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForToolActivation();
				}	
		}	
		// Each check returns at once unless m_bbuyItem and its own mode flag are both set.
		checkCoinsAndBuyTools();
    	checkCoinsAndBuyColors();
		checkCoinsAndBuyDecoration();
	}

	IEnumerator inappbuybutton()
	{
		yield return new WaitForSeconds(0.5f);
		m_bshowInInAppPopUp = false;
		m_bbuyItem = true;
	}

	/// <summary>
	/// Reads the balance and price fresh from PlayerPrefs and always destroys the colour screens
	/// first. With 50 coins and price 30, it saves 20, stores "TRUE" under
	/// "TOTAL_COLOR_OPENED"+item and reloads the colour screen. With 20 coins it opens the coin
	/// shop instead.
	/// </summary>
	void checkCoinsAndBuyColors()
	{
		
		if(m_bbuyItem == true && m_bForColor == true)
		{
			int iCurrentCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
						
			int iColorPrice = PlayerPrefs.GetInt("COLOR_PRICE");
			
			if(GameObject.Find("Colorscreen(Clone)"))
			{
				Destroy(GameObject.Find("Colorscreen(Clone)"));
			}
			
			if(GameObject.Find("subscreen manager(Clone)"))
			{
				Destroy(GameObject.Find("subscreen manager(Clone)"));
			}
			
			if(iCurrentCoins >= iColorPrice)
			{
				
				// Cleared before anything else so the next OnGUI pass in the same frame cannot buy
				// again.
				m_bbuyItem = false;

				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS", iCurrentCoins - iColorPrice);

				string sUnlockKey = "TOTAL_COLOR_OPENED" + m_iItemNo;
				
				PlayerPrefs.SetString(sUnlockKey, "TRUE");

				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);
				
				 screen = Instantiate(subsreen) as GameObject;
				screen.GetComponent<ScreenManager>().LoadScreen("Colorscreen");

				SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificColorAndDecorationItems(m_iItemNo, 1);
				 SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true, 1);
				
			}
			else
			{

				m_bbuyItem = false;
					m_bForColor = false;

					SteavenFaceGO.GetComponent<StevenFace>().SetGamePlayAssetsAtBuyTime(false);

					// Saved before the coin shop opens; all three short-balance paths write the
					// same value 2.
					PlayerPrefs.SetInt("BUY_ITEM_TYPE", 2);

        	        BuyCoinPopupGo = Instantiate(BuyCoinsGO) as GameObject;
                    BuyCoinPopupGo.GetComponent<ScreenManager>().LoadScreen("CoinsBuy");
	        }
		}
    }

	
	/// <summary>
	/// Works like the colour check but with DECORATION_PRICE, the key "TOTAL_DECORATION_OPEN"+item
	/// and the "decorationbg" screen.
	/// </summary>
	void checkCoinsAndBuyDecoration()
	{
		
		if(m_bbuyItem == true && m_bForDecoration == true)
		{
			int iCurrentCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
			
			int iDecorationPrice = PlayerPrefs.GetInt("DECORATION_PRICE");
			
			if(GameObject.Find("DecorationScreenManager(Clone)"))
			{
				Destroy(GameObject.Find("DecorationScreenManager(Clone)"));
			}
			
			if(GameObject.Find("decorationbg(Clone)"))
			{
				Destroy(GameObject.Find("decorationbg(Clone)"));
			}
			
			if(GameObject.Find("subscreen manager(Clone)"))
			{
				Destroy(GameObject.Find("subscreen manager(Clone)"));
			}
			if(GameObject.Find("Decorationscreen(Clone)"))
			{
				Destroy(GameObject.Find("Decorationscreen(Clone)"));
			}
			
			if(iCurrentCoins >= iDecorationPrice)
			{
				
				m_bbuyItem = false;

				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",iCurrentCoins - iDecorationPrice);
				
				string sUnlockKey = "TOTAL_DECORATION_OPEN" + m_iItemNo;
				
				PlayerPrefs.SetString(sUnlockKey, "TRUE");
				
				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(false);

				screen = Instantiate(subsreen) as GameObject;
				screen.GetComponent<ScreenManager>().LoadScreen("decorationbg");
				SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificColorAndDecorationItems(m_iItemNo, 2);

				                 SteavenFaceGO.GetComponent<StevenFace>().SetColorAndDecorationScriptStateOnPurchese(true, 2);
						
			}
			else
			{

				m_bbuyItem = false;
					m_bForDecoration = false;
					
                    SteavenFaceGO.GetComponent<StevenFace>().SetGamePlayAssetsAtBuyTime(false);						
					PlayerPrefs.SetInt("BUY_ITEM_TYPE", 2);

        	        BuyCoinPopupGo = Instantiate(BuyCoinsGO) as GameObject;
                    BuyCoinPopupGo.GetComponent<ScreenManager>().LoadScreen("CoinsBuy");                
			}
		}
    }


	
	/// <summary>
	/// Tool purchases reopen no screen. They store "TRUE" under "TOOL"+item, deduct the price and
	/// unlock through StevenFace.
	/// </summary>
	void checkCoinsAndBuyTools()
	{
		if(m_bbuyItem == true && m_bForTool == true)
		{
			int iCurrentCoins = PlayerPrefs.GetInt("TOTAL_COLLECTED_COINS");
		
			string sToolPriceKey = "TOOL" + m_iItemNo + "PRICE";
			
			int iToolsPrice = PlayerPrefs.GetInt(sToolPriceKey);
			if(iCurrentCoins >= iToolsPrice)
			{
			
				m_bbuyItem = false;

				string sUnlockKey = "TOOL" + m_iItemNo;
				
				PlayerPrefs.SetString(sUnlockKey, "TRUE");
				
				PlayerPrefs.SetInt("TOTAL_COLLECTED_COINS",iCurrentCoins - iToolsPrice);
				
				// Tools 1 to 7 are unlocked in class 1 and higher numbers in class 2, so tool 8
				// goes to class 2.
				if(m_iItemNo > 7)
				SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificToolInSpecificClass(m_iItemNo, 2);
				else
				SteavenFaceGO.GetComponent<StevenFace>().UnLockSpecificToolInSpecificClass(m_iItemNo, 1);
				
				SteavenFaceGO.GetComponent<StevenFace>().SetBoolValueForBuyStarsAndCoins(true);
			}
			else
			{
				
					m_bbuyItem = false;

					SteavenFaceGO.GetComponent<StevenFace>().SetGamePlayAssetsAtBuyTime(false);

					PlayerPrefs.SetInt("BUY_ITEM_TYPE", 2);

        	        BuyCoinPopupGo = Instantiate(BuyCoinsGO) as GameObject;
                    BuyCoinPopupGo.GetComponent<ScreenManager>().LoadScreen("CoinsBuy");

	        }
		}
    }

	/// <summary>
	/// Shrinks a button on press only if OnGUI last saw the mouse over it.
	/// </summary>
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if(m_bMouseOverBuyButton == true)
			{
				buyButtonSize=buyButtonSize*0.8f;	
			}
		}
		// Release restores the size wherever the mouse is, so a drag off the button still resets
		// it.
		if(Input.GetMouseButtonUp(0))
		{
			buyButtonSize=buyButtonOriginalSize;	
		}


		if (Input.GetMouseButtonDown(0))
		{
			if(m_bMouseOverCancelButton == true)
			{
				cancelButtonSize=cancelButtonSize*0.8f;	
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			cancelButtonSize=cancelButtonOriginalSize;	
		}
	}



	float widthFactor;
	float heightFactor;
	/// <summary>
	/// Maps coordinates laid out for a 320x480 screen to the real one. X and width scale by width,
	/// y and height by height, so aspect ratio is not kept: on 640x1136 the factors are 2 and about
	/// 2.37.
	/// </summary>
	Rect ResolutionHelper ( Rect rect) 
	{
		widthFactor = Screen.width / 320.0f;
		heightFactor  = Screen.height/ 480.0f;
		
		Rect newRect= new Rect( rect.x * widthFactor, rect.y * heightFactor, rect.width * widthFactor, rect.height* heightFactor);		
		
		return newRect;}
}
