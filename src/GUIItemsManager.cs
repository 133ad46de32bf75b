using UnityEngine;

public enum eGUI_ITEMS_MANAGER_STATE
{
	Unsettled,
	Settled
}

/// <summary>
/// Base of the screen scripts. Init takes charge of the GUIItems below the screen, inactive ones
/// too, and settles the manager; a selected item then reaches OnSelectedEvent. _screenManager is
/// the ScreenManager the screen sits under, or null when it was instantiated on its own.
/// </summary>
public class GUIItemsManager : MonoBehaviour
{
	public eGUI_ITEMS_MANAGER_STATE meState;
	public ScreenManager _screenManager;

	public void Init()
	{
		TakeChargeOfItems(transform);
		_screenManager = transform.parent ? transform.parent.GetComponent<ScreenManager>() : null;
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}

	void TakeChargeOfItems(Transform parent)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			GUIItem item = parent.GetChild(i).GetComponent<GUIItem>();
			if (item)
			{
				item._manager = this;
			}
			TakeChargeOfItems(parent.GetChild(i));
		}
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}
}
