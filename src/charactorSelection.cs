/*
 * Character picker: forward and back buttons step an index through _charImages, the current image
 * is copied into the preview and the button's state textures, and the Steven item starts the game.
 * The index is kept within 0 to Length-1 by disabling back at 0 and forward at the last image, not
 * by clamping. Events are handled only after the manager has reached Settled and has a screen
 * manager.
 */
using UnityEngine;


public class charactorSelection : GUIItemsManager
{
    public Texture2D[] _charImages;
    public GUIItemButton _next;
    public GUIItemButton _prev;
    public GUIItemButton _charecterImageButton;
    public GameObject _imageObject;
    public GameObject manager;
    /// <summary>
    /// The initial 3 is replaced with 0 in Start.
    /// </summary>
    private int mi_index = 3;
    // Use this for initialization
    void Start()
    {
        Init();
        // Child 3 is shown only while the index is 2 or more, so it starts hidden to match index
        // 0.
        transform.GetChild(3).gameObject.SetActive(false);
        mi_index = 0;
        _prev.setDisabled(true);
        _imageObject.guiTexture.texture = _charImages[mi_index];
        // Setting all four state textures makes the preview button show the same image whether it
        // is normal, hovered, disabled or selected.
        _imageObject.GetComponent<GUIItemButton>()._texNormalState = _imageObject.GetComponent<GUIItemButton>()._texHoverState = _imageObject.GetComponent<GUIItemButton>()._texDisabledState = _imageObject.GetComponent<GUIItemButton>()._texSelectedState = _charImages[mi_index];
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {
            if (item.name == "forword")
            {

                mi_index++;
                // With four images, stepping forward to index 3 disables forward, and stepping
                // back to index 2 (Length-2) below re-enables it.
                if (_charImages.Length - 1 == mi_index)
                {
                    _next.setDisabled(true);
                }
                // Leaving index 0 is the only step that can have disabled back, so it is
                // re-enabled exactly there.
                if (mi_index == 1)
                {
                    _prev.setDisabled(false);
                }
                _imageObject.guiTexture.texture = _charImages[mi_index];
                _charecterImageButton._texNormalState = _charImages[mi_index];
                _charecterImageButton._texHoverState = _charImages[mi_index];
                _charecterImageButton._texSelectedState = _charImages[mi_index];
                _charecterImageButton._texDisabledState = _charImages[mi_index];
                if (mi_index >= 2)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                }
                else
                {
                    transform.GetChild(3).gameObject.SetActive(false);
                }
            }
            if (item.name == "Back")
            {

                mi_index = mi_index - 1;
                if (mi_index == 0)
                {
                    _prev.setDisabled(true);
                }
                if (_charImages.Length - 2 == mi_index)
                {
                    _next.setDisabled(false);
                }
                _imageObject.guiTexture.texture = _charImages[mi_index];
                _charecterImageButton._texNormalState = _charImages[mi_index];
                _charecterImageButton._texHoverState = _charImages[mi_index];
                _charecterImageButton._texSelectedState = _charImages[mi_index];
                _charecterImageButton._texDisabledState = _charImages[mi_index];
                if (mi_index >= 2)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                }
                else
                {
                    transform.GetChild(3).gameObject.SetActive(false);
                }
            }

            if (item.name == "Steven")
            {
                // Spawns a copy of the manager prefab, then loads the FirstLevel1 screen.
                Instantiate(manager);
                _screenManager.LoadScreen("FirstLevel1");

            }


        }

    }

}
