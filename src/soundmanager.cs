/*
 * Publishes itself as the static soundInstance on Start, so the last one started wins.
 */
using UnityEngine;

public class soundmanager : MonoBehaviour {

    public static soundmanager soundInstance;
    public AudioClip buttonClick_sound,Arrow_click_sound,item_select_sound,item_placement_sound;

        void Start()
    {
        soundInstance = this;

    }
}
