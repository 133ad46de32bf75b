using UnityEngine;

/// <summary>
/// An item drawn by its GUITexture. A press and a release over it, while it is active and not
/// disabled, reach its manager's OnSelectedEvent.
/// </summary>
public class GUIItem : MonoBehaviour
{
	public GUIItemsManager _manager;
	protected bool m_bDisabled;
	bool m_bPressed;

	void Update()
	{
		if (_manager == null || m_bDisabled)
		{
			return;
		}
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			m_bPressed = true;
			OnPressStateChanged(true);
		}
		if (Input.GetMouseButtonUp(0) && m_bPressed)
		{
			m_bPressed = false;
			OnPressStateChanged(false);
			if (guiTexture.HitTest(Input.mousePosition))
			{
				_manager.OnSelectedEvent(this);
			}
		}
	}

	protected virtual void OnPressStateChanged(bool pressed)
	{
	}
}
