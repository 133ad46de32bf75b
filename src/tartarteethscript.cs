/*
 * Handles a sub-screen's items: each selection is logged, and after settling with a screen
 * manager, back reloads FirstLevel1.
 */
using UnityEngine;


public class tartarteethscript : GUIItemsManager {

    


    // Use this for initialization
    void Start()
    {
        Init();        
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {
            Debug.Log("----- In Derived class event handle : " + item.name);
            if (item.name == "back")
            {
                _screenManager.LoadScreen("FirstLevel1");
            }


        }

    }
}
