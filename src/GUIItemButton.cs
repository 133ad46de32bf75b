using UnityEngine;

/// <summary>
/// A GUIItem with a texture for each state. It changes its texture only when its state changes
/// (press, release, setDisabled), so a texture that a screen sets stays until then. A disabled
/// button ignores presses.
/// </summary>
public class GUIItemButton : GUIItem
{
	public Texture2D _texNormalState;
	public Texture2D _texHoverState;
	public Texture2D _texDisabledState;
	public Texture2D _texSelectedState;

	public void setDisabled(bool disabled)
	{
		m_bDisabled = disabled;
		guiTexture.texture = disabled ? _texDisabledState : _texNormalState;
	}

	protected override void OnPressStateChanged(bool pressed)
	{
		guiTexture.texture = pressed ? _texSelectedState : _texNormalState;
	}
}
