/*
 * Drives a screen of ten teeth-color buttons whose textures show per-color unlock flags kept in
 * PlayerPrefs under keys TOTAL_COLOR_OPENED1 to TOTAL_COLOR_OPENED10. A tap on an unlocked color
 * passes it to the cached StevenFace and returns to the level; a tap on a locked one opens the
 * in-app purchase popup. Both paths destroy the color screen and subscreen manager clones. Start
 * must run before any tap, since it caches the face and level objects that the later methods use.
 */
using UnityEngine;

public class ColorScript : GUIItemsManager {
	
	private string[] AllBtnName ;
	
	public StevenFace stevenface;
	
	private GameObject level1GO ;

	public InAppPurcheseScript m_InAppPurchrseScr ;
	
	// Use this for initialization
	void Start () {
		
		Init();
		
		// Needs an active object named back, because GameObject.Find only returns active objects.
		GameObject.Find("back").SetActive(false);
		
		// Index i pairs with key suffix i+1, so White reads TOTAL_COLOR_OPENED1 and Blue reads
		// TOTAL_COLOR_OPENED10, matching the numbers OnSelectedEvent uses.
		AllBtnName = new string[12];
		AllBtnName[0] = "White";
		AllBtnName[1] = "Blue2";
		AllBtnName[2] = "Green";
		AllBtnName[3] = "Green2";
		AllBtnName[4] = "Pink";
		AllBtnName[5] = "Red";
		AllBtnName[6] = "Red2";
		AllBtnName[7] = "yellow";
		AllBtnName[8] = "yellow2";
		AllBtnName[9] = "Blue";
		
		for (int i = 0; i < 10; i++) {	
			string lockColor = "TOTAL_COLOR_OPENED"+(i+1);
			// Only the exact string FALSE gives the disabled texture; an unset key returns an
			// empty string and shows the normal texture, while OnSelectedEvent applies a color
			// only on exact TRUE.
			if(PlayerPrefs.GetString(lockColor) == "FALSE"){	
				GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>()._texDisabledState;
			}else{
				GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>()._texNormalState;
			}
		}	
		
		// OnSelectedEvent and GoBackToSameScreen read these two fields, so a tap before Start has
		// run finds them unset.
		stevenface = GameObject.Find("stevenface").GetComponent<StevenFace>();
		level1GO = GameObject.Find("FirstLevel1");
	}
	
	/// <summary>
	/// colorno runs from 1 to 10 and matches the unlock key suffix of the tapped button.
	/// </summary>
	private void StartPurcheseforTheColor(int colorno){
		
		if(GameObject.Find("Colorscreen(Clone)"))	
			Destroy(GameObject.Find("Colorscreen(Clone)"));				
		if(GameObject.Find("subscreen manager(Clone)"))
			Destroy(GameObject.Find("subscreen manager(Clone)"));	
		
		// Destroy takes effect at the end of the frame, so within this loop Find can return the
		// same clone on each pass.
		for (int i = 0; i < 5; i++) {	
			if(GameObject.Find("subscreen manager(Clone)"))	
				Destroy(GameObject.Find("subscreen manager(Clone)"));	
		}
		
		// Looked up on each purchase rather than cached, so an active InAppPurcheseGO must exist
		// at tap time.
		m_InAppPurchrseScr = GameObject.Find("InAppPurcheseGO").GetComponent<InAppPurcheseScript >() ;
		m_InAppPurchrseScr .DisplaypopUpForInAppPurcheseColor (colorno);
	}
	
	/// <summary>
	/// Repeats the texture refresh from Start with a local name array, so it can be called again
	/// after unlock flags in PlayerPrefs change.
	/// </summary>
	public void UnlockThecolorButton(){
		
		string[] AllBtnName = new string[12];
		AllBtnName[0] = "White";
		AllBtnName[1] = "Blue2";
		AllBtnName[2] = "Green";
		AllBtnName[3] = "Green2";
		AllBtnName[4] = "Pink";
		AllBtnName[5] = "Red";
		AllBtnName[6] = "Red2";
		AllBtnName[7] = "yellow";
		AllBtnName[8] = "yellow2";
		AllBtnName[9] = "Blue";
		
		for (int i = 0; i < 10; i++) {	
			string lockColor = "TOTAL_COLOR_OPENED"+(i+1);
			if(PlayerPrefs.GetString(lockColor) == "FALSE"){	
				GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>()._texDisabledState;
			}else{
				GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>().guiTexture.texture = GameObject.Find(AllBtnName[i]).GetComponent<GUIItemButton>()._texNormalState;
			}
		}	
	}
	
	/// <summary>
	/// Each color branch plays sound effect 0 and then checks its own key for exact TRUE. For
	/// example, tapping Pink reads TOTAL_COLOR_OPENED5: on TRUE it calls SetTeethColor with index 5
	/// and returns to the level, otherwise it calls StartPurcheseforTheColor(5). Unlike the other
	/// managers here, it does not check meState first.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
        if(item.name == "White"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED1") == "TRUE"){
				stevenface.SetTeethColor(new Color(1,1,1,1) ,1);
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(1);
			}
			
			
		}else if(item.name == "Blue2"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED2") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.26666668f,0.89411765f,1.1294118f,1) ,2);
				GoBackToSameScreen();	
			}else{
				StartPurcheseforTheColor(2);
			}
			
			
			
		}else if(item.name == "Green"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED3") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.4f,0.8745098f,0f,1) ,3);
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(3);
			}
		}else if(item.name == "Green2"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED4") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.28627452f,1f,0.19607843f,1) ,4);
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(4);
			}
			
		}else if(item.name == "Pink"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED5") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.96862745f,0f,0.6392157f,1) ,5);
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(5);
			}
			
		}else if(item.name == "Red"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED6") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.77254903f,0f,0.007843138f,1) ,6);
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(6);
			}
			
		}else if(item.name == "Red2"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED7") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.96862745f,0.3254902f,0.3882353f,1) ,7);
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(7);
			}
			
		}else if(item.name == "yellow"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED8") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.99215686f,0.98039216f,0.14509805f,1) ,8);
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(8);
			}
			
		}else if(item.name == "yellow2"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED9") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.972549f,0.5254902f,0f,1) ,9); //yellow2
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(9);
			}
			
		}else if(item.name == "Blue"){
			GameObject.Find("Soundhandler").GetComponent<SoundhadlerScr>().playSoundEfeect(0);
			if(PlayerPrefs.GetString("TOTAL_COLOR_OPENED10") == "TRUE"){
				stevenface.SetTeethColor(new Color(0.34117648f,0.654902f,1f,1) ,10);	
				GoBackToSameScreen();
			}else{
				StartPurcheseforTheColor(10);
			}
			
		}else{
		}
		
		if(item.name == "back"){
		}
	}
	
	
	/// <summary>
	/// Undoes the screen state: turns the face back on, removes the screen clones, then re-enables
	/// the chair and the level's tools.
	/// </summary>
	private void GoBackToSameScreen(){
		
		stevenface.enabled = true;
		stevenface.SetBoolValueForBuyStarsAndCoins (true);
		
		if(GameObject.Find("Colorscreen(Clone)"))	
			Destroy(GameObject.Find("Colorscreen(Clone)"));	
				
		if(GameObject.Find("subscreen manager(Clone)"))
			Destroy(GameObject.Find("subscreen manager(Clone)"));	
		
		// DestroyImmediate removes the object at once, so each pass finds the next remaining
		// clone, for up to ten of them.
		for (int i = 0; i < 10; i++) {	
			if(GameObject.Find("subscreen manager(Clone)"))	
				DestroyImmediate(GameObject.Find("subscreen manager(Clone)"));	
		}
		
		level1GO.GetComponent<Level1 >().ChairGo.SetActive (true);
		GameObject.Find("FirstLevel1").GetComponent<Tools >().enabled =  true ;
		GameObject.Find("FirstLevel1").GetComponent<Tools >().setToolTouchAtPurchesingTime(true);
	}
}
