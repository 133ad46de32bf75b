/*
 * Handles a screen's back button: once the base manager is Settled with a screen manager, it loads
 * FirstLevel1.
 */
using UnityEngine;

public class Dirtteethscript : GUIItemsManager 
{
	// Use this for initialization
	void Start () 
	{
		Init();
	}
	
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			Debug.Log("----- In Derived class event handle : " + item.name);
			if(item.name == "back")
			{
				_screenManager.LoadScreen("FirstLevel1");
			}
		}
	}
}
