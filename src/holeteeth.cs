/*
 * Logs every selected item. Once the manager is Settled with a screen manager, choosing the back
 * item returns to the FirstLevel1 screen.
 */
using UnityEngine;


public class holeteeth : GUIItemsManager {

    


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
