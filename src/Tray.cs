/*
 * Runs the dental tool tray, drawn with immediate-mode GUI. DisplayTools sets the progress level,
 * loads purchase flags from PlayerPrefs and turns input on. Update then lets a click pick up one
 * tool, drag it with the pointer, and drop it back into its home slot on release. Tools 2 to 6
 * each need enough progress and a stored purchase: picking one up replaces the single sub-screen
 * object kept in instobj, while clicking an unpaid one freezes the tray and opens the purchase
 * popup. The hold array is the shared state, with at most one entry true for the tool being
 * dragged. OnGUI draws every tool each frame, dimmed or locked by the same progress and purchase
 * checks.
 */
using System;
using UnityEngine;

public class Tray : MonoBehaviour {


    public   InAppPurcheseScript m_InAppPurchrseScr;
    public GameObject SteavenFaceGO;
    public Texture2D  image;
    /// <summary>
    /// imageRect stays in 320x480 reference units and is scaled on every draw. imageRect1 to
    /// imageRect7 hold on-screen pixel rects, already scaled by ResolutionHelper, because the drag
    /// code writes pointer positions straight into them.
    /// </summary>
    public Rect imageRect,imageRect1,imageRect2,imageRect3,imageRect4,imageRect5,imageRect6;
    public Texture2D image1;
    public Texture2D image2 ;
    public Texture2D image3 ;
    public Texture2D image4 ;
    public Texture2D image5 ;
    public Texture2D image6 ;
    public Texture image7;
    public Rect imageRect7;
    public Texture light1,light2,light3;
    public Rect lightRect1,lightRect2,lightRect3;
    /// <summary>
    /// Lock icons for tools 2 to 6, indexed from 0, so tool n uses entry n-2; the matching rects
    /// are in reference units and are scaled at draw time.
    /// </summary>
    public Texture2D[] m_2Dlockimage;
    public Rect[]    m_RlockimageRect;
    /// <summary>
    /// Static, so it is shared by every Tray. Every pickup requires it to be true, and this class
    /// only ever sets it to true.
    /// </summary>
    public static   bool PlusbuttonTouch;
    bool InGUI = false;
    /// <summary>
    /// One flag per slot marking the tool being dragged. The tray sets only entries 0 to 6, and
    /// each pickup clears all the others, so at most one is true.
    /// </summary>
    bool[] hold ;
    private bool m_bTouchVal = false;
    /// <summary>
    /// Master input switch: while it is false Update ignores every click and drag, but OnGUI still
    /// draws the tray.
    /// </summary>
    bool SetTouchAtBuyTime = false;
    Vector3 screenPoint;
    public Rect testRect;

    public GameObject subscreenmanager1;
    public GameObject subtatar;
    public GameObject subblack;
    public GameObject subhole;
    public GameObject subyellow;
    public GameObject instobj;
    /// <summary>
    /// Progress level: tool n (2 to 6) becomes usable by progress once this is at least n-1.
    /// </summary>
    int m_iToolUnLockVal;
    /// <summary>
    /// Purchase flag per tool, at index n-1 for tool n; it is null until DisplayTools runs.
    /// </summary>
    private bool[] m_bInAppPurchese;

    void Start()
    {
        // A fresh array drops any tool that is being held.
        hold = new bool[10];
		PlusbuttonTouch = true;
    }
   
    public void resetAllThingsofGame()
    {
        // Only rebuilds hold and re-arms PlusbuttonTouch; the rects, progress level, purchase
        // flags and input switch keep their values.
        Start();
    }
    public void setToolTouchAtPurchesingTime(bool boolVal)
    {
        // Passing false freezes tray input, as during a purchase; SetToolTouchState writes the
        // same flag.
        SetTouchAtBuyTime = boolVal;
    }
    public void SetToolTouchState(bool boolVal)
    {
        SetTouchAtBuyTime = boolVal;
    }
    /// <summary>
    /// Arms the tray. It stores the progress level, turns input on, puts every tool in its home
    /// slot and reloads the purchase flags. For example, ToolsUnlockNo 3 makes tools 2, 3 and 4
    /// usable by progress (still subject to purchase), while tools 5 and 6 show a lock icon.
    /// </summary>
    public void DisplayTools(int ToolsUnlockNo)
    {
		m_iToolUnLockVal = ToolsUnlockNo;
		
		m_bTouchVal = false;
        SetTouchAtBuyTime = true;

        // Home slots are given in 320x480 units and converted to pixels; on a 640x960 screen
        // imageRect2 (70.9, 372, 25, 90) becomes (141.8, 744, 50, 180). The same numbers are
        // repeated in the release block and in resetCp, so moving a slot means changing every
        // copy.
        imageRect1.Set(5.2f, 363f, 64f, 369f);
        imageRect1 = ResolutionHelper(imageRect1);

        imageRect7.Set(242.6f, 376.6f, 28.2f, 95.3f);
        imageRect7 = ResolutionHelper(imageRect7);

        imageRect2.Set(70.9f, 372f, 25f, 90f);
        imageRect2 = ResolutionHelper(imageRect2);

        imageRect3.Set(102.9f, 372f, 27f, 91f);
        imageRect3 = ResolutionHelper(imageRect3);

        imageRect4.Set(138.8f, 372f, 35f, 85f);
        imageRect4 = ResolutionHelper(imageRect4);

        imageRect5.Set(182.2f, 372f, 24f, 89f);
        imageRect5 = ResolutionHelper(imageRect5);

        imageRect6.Set(214.6f, 367.6f, 28.2f, 95.3f);
        imageRect6 = ResolutionHelper(imageRect6);
        hold = new bool[10];

        m_bInAppPurchese = new bool[7];
        for (int f = 0; f < 7; f++)
                {
                    // Keys TOOL1 to TOOL7 map to indices 0 to 6. A missing key, or any value other
                    // than exactly "TRUE", leaves the tool unpurchased.
                    String lookup = "TOOL"+(f+1);
                    string lockval = PlayerPrefs.GetString(lookup);
                    if (lockval == "TRUE")
                    {

                        m_bInAppPurchese[f] = true;
                    }
                    else
                    {
                        m_bInAppPurchese[f] = false;
                        
                    }
                }
    }
    /// <summary>
    /// ltoolnum is 1-based, so tool 3 sets index 2; the call also turns tray input back on after a
    /// purchase freeze. The stored PlayerPrefs value is only logged, and DisplayTools must have run
    /// first so that the array exists.
    /// </summary>
    public void UnLockSpecificToolInTray(int ltoolnum)
    {
        SetTouchAtBuyTime = true;
        String lookup = "TOOL"+(ltoolnum);
        string lockval = PlayerPrefs.GetString(lookup);
        print("\nInTray CLASS Toolno = "+lockval+" UnLockedTool = "+ltoolnum);
        m_bInAppPurchese[ltoolnum-1] = true;
    }
    /// <summary>
    /// Removes every sub-screen clone and freezes input before showing the popup for toolno. The
    /// tray stays inert until DisplayTools, UnLockSpecificToolInTray or an input setter turns it
    /// back on; hold flags are left as they were.
    /// </summary>
    private void StartPurcheseforTheTools(int toolno)
    {
        Destroy(GameObject.Find("Dirtteeth(Clone)"));
        Destroy(GameObject.Find("Tartarteeth(Clone)"));
        Destroy(GameObject.Find("Blackteeth(Clone)"));
        Destroy(GameObject.Find("Holeteeth(Clone)"));
        Destroy(GameObject.Find("Yellowteeth(Clone)"));
        SetTouchAtBuyTime = false;
        // Looked up by name on every call, so an object named InAppPurcheseGO carrying this
        // component must be in the scene.
        m_InAppPurchrseScr = GameObject.Find("InAppPurcheseGO").GetComponent<InAppPurcheseScript>();
        m_InAppPurchrseScr.DisplaypopUpForInAppPurchese(toolno);
    }
    void Update()
    {

        if (SetTouchAtBuyTime)
        {
            // Every tool uses the same click test. Contains gets the pointer flipped into GUI
            // coordinates (top-left origin), and isInsideButton repeats the test in screen
            // coordinates, so the two agree. All seven tests run in one frame, and tools 1 and 7
            // have no progress or purchase gate.
            if (imageRect1.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch)
            {
                PlusbuttonTouch = true;
                if (isInsideButton(imageRect1))
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
                    m_bTouchVal = true;
                    // Tools 1 and 7 spawn no sub-screen; picking one up removes any of the five
                    // sub-screen clones instead.
                    hold[0] = true;
                    hold[1] = hold[2] = hold[3] = hold[4] = hold[5] = hold[6] = hold[7] = hold[8] = hold[9] = false;
                    Destroy(GameObject.Find("Dirtteeth(Clone)"));
                    Destroy(GameObject.Find("Tartarteeth(Clone)"));
                    Destroy(GameObject.Find("Blackteeth(Clone)"));
                    Destroy(GameObject.Find("Holeteeth(Clone)"));
                    Destroy(GameObject.Find("Yellowteeth(Clone)"));
                    }
                }
            }

            if (imageRect2.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch)
            {
                print("image2");
                PlusbuttonTouch = true;
                // The progress gate comes first: if it fails, the click is ignored. If it passes
                // but the tool is unpaid, the purchase flow starts instead of a pickup.
                if (isInsideButton(imageRect2) && m_iToolUnLockVal >= 1)
                {
                    if (m_bInAppPurchese[1] == true)
                    {
                        GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
                        // Only one sub-screen exists at a time, because the previous instobj is
                        // destroyed before this tool's prefab is instantiated.
                        Destroy(instobj);
                        
                        
                        m_bTouchVal = true;
                        hold[1] = true;
                        hold[0] = hold[2] = hold[3] = hold[4] = hold[5] = hold[6] = hold[7] = hold[8] = hold[9] = false;
                        instobj = (GameObject)Instantiate(subscreenmanager1);
                    }
                    else
                    {
                        // The 1-based tool number matches the TOOL key and is one more than the
                        // m_bInAppPurchese index.
                        StartPurcheseforTheTools(2);
                    }
                }
            }

            if (imageRect3.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch)
            {
                PlusbuttonTouch = true;
                if (isInsideButton(imageRect3) && m_iToolUnLockVal >= 2)
                {
                    if (m_bInAppPurchese[2]==true)
                    {
                        GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
                        Destroy(instobj);
                        m_bTouchVal = true;
                        hold[2] = true;
                        hold[0] = hold[1] = hold[3] = hold[4] = hold[5] = hold[6] = hold[7] = hold[8] = hold[9] = false;
                        instobj = (GameObject)Instantiate(subtatar);
                    }
                    else
                    {
                        StartPurcheseforTheTools(3);
                    }
                }
            }

                if (imageRect4.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch)
                {
                    PlusbuttonTouch = true;
                    if (isInsideButton(imageRect4) && m_iToolUnLockVal >= 3)
                    {
                        if (m_bInAppPurchese[3]==true)
                        {
                            GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
                            Destroy(instobj);
                            m_bTouchVal = true;
                            hold[3] = true;
                            hold[0] = hold[1] = hold[2] = hold[4] = hold[5] = hold[6] = hold[7] = hold[8] = hold[9] = false;
                            instobj = (GameObject)Instantiate(subblack);

                        }
                        else
                        {
                            StartPurcheseforTheTools(4);
                        }
                    }
                }

                if (imageRect5.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch)
                {
                    PlusbuttonTouch = true;
                    m_bTouchVal = true;
                    if (isInsideButton(imageRect5) && m_iToolUnLockVal >= 4)
                    {
                        if (m_bInAppPurchese[4]==true)
                        {
                            GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
                            Destroy(instobj);
                            hold[4] = true;
                            hold[0] = hold[1] = hold[2] = hold[3] = hold[5] = hold[6] = hold[7] = hold[8] = hold[9] = false;
                            instobj = (GameObject)Instantiate(subhole);
                            
                        }
                        else
                        {
                            StartPurcheseforTheTools(5);
                        }
                    }
                }


            if (imageRect6.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch)
            {
                PlusbuttonTouch = true;
                if (isInsideButton(imageRect6) && m_iToolUnLockVal >= 5)
                {
                    if (m_bInAppPurchese[5]==true)
                    {
                        GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
                        Destroy(instobj);
                        m_bTouchVal = true;
                        hold[5] = true;
                        hold[0] = hold[1] = hold[2] = hold[3] = hold[4] = hold[6] = hold[7] = hold[8] = hold[9] = false;
                        instobj = (GameObject)Instantiate(subyellow);
                        
                    }
                    else
                    {
                        StartPurcheseforTheTools(6);
                    }
                }
            }

            if (imageRect7.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Input.mousePosition.z)) && Input.GetMouseButtonDown(0) && PlusbuttonTouch)
            {
                PlusbuttonTouch = true;
                if (isInsideButton(imageRect7))
                {
                    GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(13);
                    m_bTouchVal = true;
                    hold[6] = true;
                    hold[0] = hold[1] = hold[2] = hold[3] = hold[4] = hold[5] = hold[7] = hold[8] = hold[9] = false;
                    Destroy(GameObject.Find("Dirtteeth(Clone)"));
                    Destroy(GameObject.Find("Tartarteeth(Clone)"));
                    Destroy(GameObject.Find("Blackteeth(Clone)"));
                    Destroy(GameObject.Find("Holeteeth(Clone)"));
                    Destroy(GameObject.Find("Yellowteeth(Clone)"));
                }
            }

            // While a tool is held, its rect follows the pointer, starting on the same frame it
            // was picked up. Tool 1 is centred width/20 left of and height/3.5 below the pointer;
            // the others are centred width/20 right of and height/3 above it. For example, a
            // 50x180 px tool is centred 2.5 px right of and 60 px above the pointer.
            if (hold[0])
            {
                imageRect1.center = new     Vector2(Input.mousePosition.x-(imageRect1.width/20), Screen.height - Input.mousePosition.y+(imageRect1.height/3.5f));

            }
            

            if (hold[1])
            {
                imageRect2.center = new Vector2(Input.mousePosition.x+(imageRect2.width/20), Screen.height - Input.mousePosition.y-(imageRect2.height/3));
            }

            if (hold[2])
            {
                imageRect3.center = new Vector2(Input.mousePosition.x+(imageRect3.width/20), Screen.height - Input.mousePosition.y-(imageRect3.height/3));
            }

            if (hold[3])
            {
                imageRect4.center = new Vector2(Input.mousePosition.x+(imageRect4.width/20),  Screen.height - Input.mousePosition.y-(imageRect4.height/3));
            }

            if (hold[4])
            {
                imageRect5.center = new Vector2(Input.mousePosition.x+(imageRect5.width/20),  Screen.height - Input.mousePosition.y-(imageRect5.height/3));
            }


            if (hold[5])
            {
                imageRect6.center = new Vector2(Input.mousePosition.x+(imageRect6.width/20), Screen.height - Input.mousePosition.y-(imageRect6.height/3));
            }

            if (hold[6])
            {
                imageRect7.center = new Vector2(Input.mousePosition.x+(imageRect7.width/20), Screen.height - Input.mousePosition.y-(imageRect7.height/3));
            }
            // On release the held tool's flag is cleared and its rect snaps back to the home slot
            // set in DisplayTools. The sub-screen clone is then found by its name and destroyed,
            // rather than through instobj.
            if (Input.GetMouseButtonUp(0))
            {
                if (hold[0])
                {
                    // back clears hold[0] here because it is the first true flag. The later
                    // branches clear their own flag before calling back, which then finds nothing
                    // left to clear.
                    back();
                    imageRect1.Set(5.2f, 363f, 64f, 369f);
                    imageRect1 = ResolutionHelper(imageRect1);

                  
                    
                }
                if (hold[1])
                {   
                    hold[1] = false;
                    back();
                    imageRect2.Set(70.9f, 372f, 25f, 90f);
                    imageRect2 = ResolutionHelper(imageRect2);
                    Destroy(GameObject.Find("Dirtteeth(Clone)"));                
                }
                
                if (hold[2])
                {
                    hold[2] = false;
                    back();
                    imageRect3.Set(102.9f, 372f, 27f, 91f);
                    imageRect3 = ResolutionHelper(imageRect3);
                    Destroy(GameObject.Find("Tartarteeth(Clone)"));
                }
                if (hold[3])
                {
                    
                    hold[3] = false;
                    back();
                    imageRect4.Set(138.8f, 372f, 35f, 85f);
                    imageRect4 = ResolutionHelper(imageRect4);
                    Destroy(GameObject.Find("Blackteeth(Clone)"));
                }

                if (hold[4])
                {
                    hold[4] = false;
                    back();
                    imageRect5.Set(182.2f, 372f, 24f, 89f);
                    imageRect5 = ResolutionHelper(imageRect5);
                    Destroy(GameObject.Find("Holeteeth(Clone)"));
                }


                if (hold[5])
                {hold[5] = false;
                    back();
                    imageRect6.Set(214.6f, 367.6f, 28.2f, 95.3f);
                    imageRect6 = ResolutionHelper(imageRect6);
                    Destroy(GameObject.Find("Yellowteeth(Clone)"));
                }

                if (hold[6])
                {
                    hold[6] = false;
                    back();
                    imageRect7.Set(242.6f, 376.6f, 28.2f, 95.3f);
                    imageRect7 = ResolutionHelper(imageRect7);
                }

            }
        }
    }

   

    /// <summary>
    /// Has the same effect as picking up tool 4, but skips the click test, the progress and
    /// purchase checks and the sound.
    /// </summary>
    private void GenerateTeethSubScreen()
    {
        Destroy(instobj);
        m_bTouchVal = true;
        hold[3] = true;
        hold[0] = hold[1] = hold[2] = hold[4] = hold[5] = hold[6] = hold[7] = hold[8] = hold[9] = false;
        instobj = (GameObject)Instantiate(subblack);
    }

    /// <summary>
    /// Drops tool 4 from outside Update, just as the release branch does: it clears the flag,
    /// returns the rect home and destroys the Blackteeth clone.
    /// </summary>
    public void resetCp()
    {
        hold[3] = false;
        back();
        imageRect4.Set(138.8f, 372f, 35f, 85f);
        imageRect4 = ResolutionHelper(imageRect4);
        Destroy(GameObject.Find("Blackteeth(Clone)"));
    }
    /// <summary>
    /// Clears only the first true flag, scanning from index 0 upward, which is enough because
    /// pickups keep at most one flag set.
    /// </summary>
    void back()
    {
        if (hold[0])
        {
            hold[0] = false;

        }
            else if (hold[1])
            {
               
                hold[1] = false;
            }
            else if (hold[2])
            {
               
                hold[2] = false;
            }
            else if (hold[3])
            {
               
                hold[3] = false;
            }
            else if (hold[4])
            {
               
                hold[4] = false;
            }
            else if (hold[5])
            {
               
                hold[5] = false;
            }
            else if (hold[6])
            {
                hold[6] = false;
            }
        else if (hold[7])
        {
            hold[7] = false;
        }
        else if (hold[8])
        {
            hold[8] = false;
        }
        else if (hold[9])
        {
            hold[9] = false;
        }
    }
    /// <summary>
    /// Draws the backdrop, tool 1 and tool 7, then tools 2 to 6. Each of tools 2 to 6 appears at
    /// full strength when progress and purchase both allow it, at 0.8 alpha when progress allows it
    /// but it is unpaid, and at 0.5 alpha with its lock icon when progress does not.
    /// m_bInAppPurchese is read only in the first two cases, so it is never touched before
    /// DisplayTools has created it.
    /// </summary>
    void OnGUI()
    {
        // A lower depth draws in front of OnGUI scripts that have a higher depth.
        GUI.depth = -1;
        // Only logs; drawing goes on even when image7 is unassigned.
        if (!image7) {
            Debug.LogError("Assign a Texture in the inspector.");

        }
       
        // imageRect is in reference units, so it is scaled here on every draw.
        GUI.DrawTexture(ResolutionHelper(imageRect), image);
        GUI.DrawTexture(imageRect1, image1);

        GUI.DrawTexture((imageRect7), image7);


        if (m_iToolUnLockVal >= 1)
        {
            if (m_bInAppPurchese[1] == true)
            {
                GUI.DrawTexture(imageRect2, image2);
            }
            else {
                 GUI.color = new Color(1f, 1f, 1f, 0.8f);
                GUI.DrawTexture(imageRect2, image2);
                GUI.color = new Color(1f, 1f, 1f, 1f);
            }
        }
        else
        {
            GUI.color = new Color(1f, 1f, 1f, 0.5f);
            GUI.DrawTexture(imageRect2, image2);
            // Reset to opaque so that the lock icon is not drawn at half alpha.
            GUI.color = new Color(1f, 1f, 1f, 1f);
            GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[0]),m_2Dlockimage[0]);
        }

        if (m_iToolUnLockVal >= 2)
        {
            if (m_bInAppPurchese[2] == true)
            {
                GUI.DrawTexture(imageRect3, image3);
            }
            else {
                GUI.color = new Color(1f, 1f, 1f, 0.8f); 
                GUI.DrawTexture(imageRect3, image3);
                GUI.color = new Color(1f, 1f, 1f, 1f);
            }
        }
        else
        {
            GUI.color = new Color(1f, 1f, 1f, 0.5f);
            GUI.DrawTexture(imageRect3, image3);
            GUI.color = new Color(1f, 1f, 1f, 1f);
            GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[1]),m_2Dlockimage[1]);
        }
        if (m_iToolUnLockVal >= 3)
        {
            if (m_bInAppPurchese[3]== true)
            {
                GUI.DrawTexture(imageRect4, image4);
            }
            else {
                GUI.color = new Color(1f, 1f, 1f, 0.8f); 
                GUI.DrawTexture(imageRect4, image4);
                GUI.color = new Color(1f, 1f, 1f, 1f);
            }
        }
        else
        {
            GUI.color = new Color(1f, 1f, 1f, 0.5f);
            GUI.DrawTexture(imageRect4, image4);
            GUI.color = new Color(1f, 1f, 1f, 1f);
            GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[2]),m_2Dlockimage[2]);
		}

        
		if (m_iToolUnLockVal >= 4)
        {
            if (m_bInAppPurchese[4] == true)
            {
                GUI.DrawTexture(imageRect5, image5);
            }
            else
            {
                GUI.color = new Color(1f, 1f, 1f, 0.8f);
                GUI.DrawTexture(imageRect5, image5);
                GUI.color = new Color(1f, 1f, 1f, 1f);
            }
        }
        else
        {
            GUI.color = new Color(1f, 1f, 1f, 0.5f);
            GUI.DrawTexture(imageRect5, image5);
            GUI.color = new Color(1f, 1f, 1f, 1f);
            GUI.DrawTexture(ResolutionHelper(m_RlockimageRect[3]), m_2Dlockimage[3]);
        }
        if (m_iToolUnLockVal >= 5)
        {
            if (m_bInAppPurchese[5] == true)
            {
                GUI.DrawTexture(imageRect6, image6);
            }
            else {
                GUI.color = new Color(1f, 1f, 1f, 0.8f); 
                GUI.DrawTexture(imageRect6, image6);
                GUI.color = new Color(1f, 1f, 1f, 1f);
            }
        }
        else
        {
            GUI.color = new Color(1f, 1f, 1f, 0.5f);
            GUI.DrawTexture(imageRect6, image6);
            GUI.color = new Color(1f, 1f, 1f, 1f);
            GUI.DrawTexture (ResolutionHelper(m_RlockimageRect[4]),m_2Dlockimage[4]);
        }
       
    }

	
	/// <summary>
	/// These only hold the last factors computed; every ResolutionHelper call works them out again
	/// from the current screen size.
	/// </summary>
	float widthFactor;
    float heightFactor;
    /// <summary>
    /// Maps a rect from the 320x480 layout to the current screen by scaling x and width by
    /// Screen.width/320, and y and height by Screen.height/480. The aspect ratio is not kept: on
    /// 768x1024 the factors are 2.4 and about 2.13.
    /// </summary>
    private Rect ResolutionHelper(Rect rect)
    {
        widthFactor = Screen.width / 320.0f;
        heightFactor = Screen.height / 480.0f;
        Rect scaledRect = new Rect(rect.x * widthFactor, rect.y * heightFactor, rect.width * widthFactor, rect.height * heightFactor);
        return scaledRect;
        
    }

    /// <summary>
    /// rect is in GUI space, with y counted down from the top. It is flipped into screen space (y
    /// up from the bottom) so the raw mouse position can be tested; on a 960 px tall screen, a rect
    /// at y 744 with height 180 covers screen y 36 to 216.
    /// </summary>
    private  bool isInsideButton(Rect rect)
    {
        Vector2 touchpointinpixel = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        bool touchedthebutton = new Rect(rect.x, Screen.height - (rect.y + rect.height), rect.width, rect.height).Contains(touchpointinpixel);
        return touchedthebutton;
    }
}
