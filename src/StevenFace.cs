using UnityEngine;

/// <summary>
/// The patient's face. It tints the teeth, and passes the purchase popup's results on to the
/// tray, the tools and the colour and decoration screens.
/// </summary>
public class StevenFace : MonoBehaviour
{
	public Renderer teeth;
	bool m_bBuyStarsAndCoins;

	public void SetTeethColor(Color color, int colorNo)
	{
		teeth.material.color = color;
	}

	public void SetBoolValueForBuyStarsAndCoins(bool boolVal)
	{
		m_bBuyStarsAndCoins = boolVal;
	}

	/// <summary>
	/// screenType is 1 for the colour screen and 2 for the decoration screen.
	/// </summary>
	public void SetColorAndDecorationScriptStateOnPurchese(bool boolVal, int screenType)
	{
		GameObject screen = GameObject.Find(screenType == 1 ? "Colorscreen(Clone)" : "decorationbg(Clone)");
		screen.GetComponent<GUIItemsManager>().enabled = boolVal;
	}

	public void UnLockSpecificColorAndDecorationItems(int itemNo, int itemType)
	{
		if (itemType == 1)
		{
			GameObject.Find("Colorscreen(Clone)").GetComponent<ColorScript>().UnlockThecolorButton();
		}
	}

	/// <summary>
	/// classNo 1 is the tray (tools 1 to 7), 2 the tools (8 and 9).
	/// </summary>
	public void UnLockSpecificToolInSpecificClass(int toolNo, int classNo)
	{
		if (classNo == 1)
		{
			OnLevel<Tray>().UnLockSpecificToolInTray(toolNo);
		}
		else
		{
			OnLevel<Tools>().UnLockSpecificToolInTools(toolNo);
		}
	}

	public void SetBoolValueForToolActivation()
	{
		OnLevel<Tray>().SetToolTouchState(true);
		OnLevel<Tools>().setToolTouchAtPurchesingTime(true);
	}

	public void SetGamePlayAssetsAtBuyTime(bool boolVal)
	{
		OnLevel<Level1>().ChairGo.SetActive(boolVal);
		OnLevel<Tray>().enabled = boolVal;
		OnLevel<Tools>().enabled = boolVal;
	}

	T OnLevel<T>() where T : Component
	{
		return GameObject.Find("FirstLevel1").GetComponent<T>();
	}
}
