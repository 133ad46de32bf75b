/*
 * Shows a 320x480 reference layout of two draggable tools and two buttons that open sub screens.
 * Each tool is gated twice: by an unlock level passed to DisplayTools (at least 6 for the first, 7
 * for the second) and by a purchase flag read from PlayerPrefs. Update hit-tests clicks, drags the
 * held tool and snaps it home on release. When a feature is bought, clicks open a ScreenManager
 * sub screen; otherwise they open the purchase popup. Both paths set SetTouchAtBuyTime false,
 * which halts Update until a reset or setToolTouchAtPurchesingTime turns it back on.
 */
using System;
using UnityEngine;

public class Tools : MonoBehaviour
{
	public StevenFace stevenface;
	public GameObject GameScreenHandelorGO;
	public InAppPurcheseScript m_InAppPurchrseScr;
	public GameObject flevel1;
	private Level1 llevel1Scr;

	GameObject screen = null;
	public Texture2D tool1;
	public Rect toolRect1;
	public Texture2D tool2;
	public Rect toolRect2;
	public Texture2D tool3;
	public Rect toolRect3;
	public Texture2D colorbutton;
	public Rect colorbuttonRect;
	public Texture2D decorationbutton;
	public Rect decorationbuttonRect;
	public GameObject subsreen;
	/// <summary>
	/// Drag flags: index 0 moves toolRect2 and index 1 moves toolRect3.
	/// </summary>
	public bool[] hold;

	public bool m_tools = false;

	/// <summary>
	/// Master input gate for Update: false while a purchase popup or sub screen is open.
	/// </summary>
	bool SetTouchAtBuyTime = false;
	
	public Texture2D[] m_2Dlockimage;
	public Rect[] m_RlockimageRect;
	
	/// <summary>
	/// Unlock level from DisplayTools; stays 0 until that call, so both tools draw locked until
	/// then.
	/// </summary>
	int m_iToolUnLockVal = 0;
	
	/// <summary>
	/// Allocated only by DisplayTools, so that call must come before a click or an unlock level of
	/// 6 or more reads it.
	/// </summary>
	bool[] m_bInAppPurchese; 
	
	public static bool TouchfordoneButton;

	float widthFactor;
	float heightFactor;

	public Color teeth1Color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

	// The two button rects as the scene set them, kept at the first Start so each reset scales
	// them from these again.
	Rect decorationbuttonBaseRect;
	Rect colorbuttonBaseRect;
	bool m_bBaseRectsKept = false;

	private void Start()
	{
		screen = null;
		TouchfordoneButton = true;
		// Re-enables the component when a reset calls Start, since opening a sub screen disables
		// it.
		enabled = true;
		m_tools = true;
		SetTouchAtBuyTime = true;

		stevenface = GameObject.Find("stevenface").GetComponent<StevenFace>();
		llevel1Scr = flevel1.GetComponent<Level1>();
		llevel1Scr.m_bBtnState = true;

		// The tool and button rects are always rebuilt from the unscaled base values, so scaling
		// is applied once per reset rather than compounding.
		toolRect2.Set(48.5f, 361.0f, 83.71f, 280.98f);
		// ResolutionHelper returns a new scaled rect, so reassigning from the constants keeps
		// repeated resets from compounding the scale.
		toolRect2 = ResolutionHelper(toolRect2);
		toolRect3.Set(185.5f, 363.0f, 83.71f, 280.98f);
		toolRect3 = ResolutionHelper(toolRect3);
		if(!m_bBaseRectsKept)
		{
			decorationbuttonBaseRect = decorationbuttonRect;
			colorbuttonBaseRect = colorbuttonRect;
			m_bBaseRectsKept = true;
		}
		decorationbuttonRect = ResolutionHelper(decorationbuttonBaseRect);
		colorbuttonRect = ResolutionHelper(colorbuttonBaseRect);

	}

	public void resetAllThingsofGame()
	{
		Start();
	}

	public void setToolTouchAtPurchesingTime(bool boolVal)
	{
		SetTouchAtBuyTime = boolVal;
	}

	public void DisplayTools(int ToolsUnlockNo)
	{
		m_iToolUnLockVal = ToolsUnlockNo;
		SetTouchAtBuyTime = true;
		// Index 0 holds tool number 8 and index 1 holds tool number 9, matching the "TOOL8" and
		// "TOOL9" PlayerPrefs keys.
		m_bInAppPurchese = new bool[2];

		for(int idxval=0; idxval<2; idxval++)
		{
			string ltoolName = "TOOL"+(idxval+8);
			string ltoolval = PlayerPrefs.GetString(ltoolName);

			// Only the exact string "TRUE" counts as bought; a missing key returns an empty string
			// and stays locked.
			if(ltoolval == "TRUE")
			{
				m_bInAppPurchese[idxval] = true;
			}
			else
			{
				m_bInAppPurchese[idxval] = false;
			}
		}

		m_InAppPurchrseScr = GameObject.Find("InAppPurcheseGO").GetComponent<InAppPurcheseScript>();
	}

	public void UnLockSpecificToolInTools(int ltoolnum)
	{
		SetTouchAtBuyTime = true;
		// Maps tool number 8 or 9 to its index; any other number falls outside the two-element
		// array.
		m_bInAppPurchese[ltoolnum-8] = true;
	}

	// Update is called once per frame
	void Update()
	{
		
		if(SetTouchAtBuyTime == false)
			return;

		// Tells Level1 whether its buttons may respond: off while a sub screen instance exists.
		if(screen)
		{
			llevel1Scr.m_bBtnState = false;
		}
		else
		{
			llevel1Scr.m_bBtnState = true;
		}
		// The mouse y is flipped because Input measures from the bottom while GUI rects measure
		// from the top.
		if(colorbuttonRect.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y,Input.mousePosition.z ))
		   &&Input.GetMouseButtonDown(0) && m_iToolUnLockVal >= 7 && TouchfordoneButton )
		{
			TouchfordoneButton = true;

			// The colour button is gated by the second flag and loads "decorationbg", while the
			// decoration button below uses the first flag and loads "Colorscreen".
			if(m_bInAppPurchese[1])
			{
				GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(9);
				// The held tool snaps home before the component and the face script are disabled,
				// so no drag is left half done.
				setboothTheToolposition();
				SetTouchAtBuyTime = false;
				llevel1Scr.ChairGo.SetActive(false);
				stevenface.SetBoolValueForBuyStarsAndCoins(false);
				this.stevenface.enabled=false;	
				this.enabled=false;	
				screen = (GameObject)Instantiate(subsreen);			
				screen.GetComponent<ScreenManager>().LoadScreen("decorationbg");
			}
			else
			{
				StartPurcheseforTheTools(9);
			}
		}

		if(decorationbuttonRect.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y,Input.mousePosition.z ))
		   &&Input.GetMouseButtonDown(0) && m_iToolUnLockVal >= 6 && TouchfordoneButton)
		{
			TouchfordoneButton = true;

			if(m_bInAppPurchese[0])
			{
				GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(8);
				setboothTheToolposition();
				SetTouchAtBuyTime = false;
				llevel1Scr.ChairGo.SetActive(false);
				stevenface.SetBoolValueForBuyStarsAndCoins(false);
				this.stevenface.enabled=false;	
				this.enabled=false;	
				screen = (GameObject)Instantiate(subsreen);
				screen.GetComponent<ScreenManager>().LoadScreen("Colorscreen");
			}
			else
			{
				StartPurcheseforTheTools(8);
			}
		}

		if(toolRect2.Contains (new Vector3(Input.mousePosition.x,Screen.height- Input.mousePosition.y,Input.mousePosition.z)) && 
		   Input.GetMouseButtonDown(0) && TouchfordoneButton	)
		{
			TouchfordoneButton = true;
			// isInsideButton flips the rect instead of the mouse, so this test agrees with the
			// outer one.
			if (isInsideButton(toolRect2) && Input.GetMouseButtonDown (0) && m_iToolUnLockVal >= 6)
			{
				
				if(m_bInAppPurchese[0])
				{
					hold[0] = true;
					hold[1] = false;
					GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
				}
				else
				{
					StartPurcheseforTheTools(8);
				}
			}
		}

		if(toolRect3.Contains (new Vector3(Input.mousePosition.x,Screen.height- Input.mousePosition.y,Input.mousePosition.z)) && 
		   Input.GetMouseButtonDown(0) && TouchfordoneButton)
		{
			TouchfordoneButton = true;
			if (isInsideButton(toolRect3) && Input.GetMouseButtonDown (0) && m_iToolUnLockVal >= 7)
			{
				if(m_bInAppPurchese[1])
				{
					hold[1] = true;
					hold[0] = false;
					GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
				}
				else
				{
					StartPurcheseforTheTools(9);
				}
			}
		}
		
		if(hold[0])
		{
			// Keeps the pointer near the top of the tool. At 320x480 the offsets are 83.71/15 ≈
			// 5.6 units across and 280.98/2.5 ≈ 112.4 units down. The offsets use toolRect3's
			// size, which matches toolRect2's because both are set to the same width and height.
			toolRect2.center = new Vector2(  Input.mousePosition.x - (toolRect3.width/ 15.0f), Screen.height - Input.mousePosition.y + toolRect3.height/2.5f);	
		}
		if(hold[1])
		{
			toolRect3.center = new Vector2(  Input.mousePosition.x + (toolRect3.width/ 15.0f), Screen.height - Input.mousePosition.y +  toolRect3.height/2.5f);
		}
		
		// On release the dragged tool goes back to its literal home position, scaled again for the
		// current screen.
		if (Input.GetMouseButtonUp (0)) 
		{
			if(hold[0])
			{
				back();
				toolRect2.Set(48.5f, 361.0f, 83.71f, 280.98f);
				toolRect2 = ResolutionHelper(toolRect2);
			}
			if(hold[1])
			{
				hold[1] = false;
				back();
				toolRect3.Set(185.5f, 363.0f, 83.71f, 280.98f);
				toolRect3 = ResolutionHelper(toolRect3);
			}

		}

	}
	
	/// <summary>
	/// Called before any popup or sub screen opens, so a tool is never left dragged under it.
	/// </summary>
	public void setboothTheToolposition()
	{
		if(hold[0])
		{
			hold[0] = false;
			back();
			toolRect2.Set(48.5f, 361.0f, 83.71f, 280.98f);
			toolRect2 = ResolutionHelper(toolRect2);
		}
		if(hold[1])
		{
			hold[1] = false;
			back();
			toolRect3.Set(185.5f, 363.0f, 83.71f, 280.98f);
			toolRect3 = ResolutionHelper(toolRect3);
		}
	}

	void StartPurcheseforTheTools(int toolno)
	{
		setboothTheToolposition();
		SetTouchAtBuyTime = false;
		m_InAppPurchrseScr.DisplaypopUpForInAppPurchese(toolno);
	}

	/// <summary>
	/// Clears at most one flag and prefers index 0; Update never sets both at once.
	/// </summary>
	void back()
	{
		if(hold[0])
		{
			hold[0] = false;
		}
		else if(hold[1])
		{
			hold[1] = false;
		}
	}
	
	void OnGUI()
	{
		if(!m_tools)
		{
			return;
		}
		
		GUI.depth = -1;
		// toolRect1 stays unscaled in the field and is scaled on every draw, unlike the other
		// rects.
		GUI.DrawTexture(ResolutionHelper(toolRect1), tool1);
		if(m_iToolUnLockVal >= 6)
		{
			if(m_bInAppPurchese[0])
			{
				GUI.DrawTexture (toolRect2, tool2);
				GUI.DrawTexture(decorationbuttonRect, decorationbutton);
			}
			else
			{
				// Alpha 0.8 marks a tool that is unlocked by level but not bought; it is reset to
				// opaque so later draws are not tinted.
				GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
				GUI.DrawTexture (toolRect2, tool2);
				GUI.DrawTexture(decorationbuttonRect, decorationbutton);
				GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
		}
		else
		{
			// Alpha 0.5 plus the lock image marks a tool below the unlock level.
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture (toolRect2, tool2);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture(decorationbuttonRect, decorationbutton);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			GUI.DrawTexture(ResolutionHelper(m_RlockimageRect[0]), m_2Dlockimage[0]);
		}
		
		if(m_iToolUnLockVal >= 7)
		{
			if(m_bInAppPurchese[1])
			{
				GUI.DrawTexture (toolRect3, tool3);
				GUI.DrawTexture(colorbuttonRect, colorbutton);
			}
			else
			{
				GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
				GUI.DrawTexture (toolRect3, tool3);
				GUI.DrawTexture(colorbuttonRect, colorbutton);
				GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
		}
		else
		{
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture (toolRect3, tool3);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			GUI.DrawTexture(colorbuttonRect, colorbutton);
			GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			GUI.DrawTexture(ResolutionHelper(m_RlockimageRect[1]), m_2Dlockimage[1]);
		}
	}

	Rect ResolutionHelper(Rect rect)
	{
		// Factors are measured against the 320x480 layout. On a 640x960 screen both are 2, so
		// toolRect2 (48.5, 361, 83.71, 280.98) becomes (97, 722, 167.42, 561.96).
		heightFactor = Screen.height / 480.0f;
		widthFactor = Screen.width / 320.0f;

		Rect scaledRect = new Rect(	rect.x * widthFactor, 
		                           	rect.y * heightFactor, 
		                           	rect.width * widthFactor, 
		                           	rect.height * heightFactor);
		 
		return scaledRect;
	}
	
	bool isInsideButton(Rect rect){
		
		Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		// Converts the GUI top-left rect into Input's bottom-left space; at height 960, a rect
		// with y 722 and height 561.96 gets y −323.96.
		Rect buttonRect = new Rect(rect.x, Screen.height - (rect.y +rect.height), rect.width, rect.height); 
		
		bool isInside = buttonRect.Contains (mousePos);
		return isInside;
	}
}
