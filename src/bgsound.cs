/*
 * Shows the bottom banner ad and plays the background clip on a loop at full volume. Each GUI
 * frame it fills the screen with one of two backdrops chosen by the current month: tex2 from April
 * to December, tex from January to March.
 */
using System;
using UnityEngine;

public class bgsound : MonoBehaviour {

    public AudioClip background;
    public Texture tex;
    public Texture tex2;

	// Use this for initialization
	void Start () {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
        audio.clip = background;
        audio.volume = 1f;
        audio.Play();
        audio.loop = true;
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    void OnGUI()
    {
        GUI.depth = -1;

        if (System.DateTime.Now.Month >= 4)
        {
            // The rect overshoots the 320x480 layout by a few units on each side, so the edges
            // stay covered after scaling.
            GUI.DrawTexture(ResolutionHelper(new Rect(-3, -4, 324, 484)), tex2);
        }
        else
        {GUI.DrawTexture(ResolutionHelper(new Rect(-3, -4, 324, 484)), tex);
        }
    }

    private Rect ResolutionHelper(Rect rect)
    {
        float widthFactor = Screen.width / 320.0f;
        float heightFactor = Screen.height / 480.0f;
        Rect scaledRect = new Rect(rect.x * widthFactor, rect.y * heightFactor, rect.width * widthFactor, rect.height * heightFactor);
        return scaledRect;

    }
}
