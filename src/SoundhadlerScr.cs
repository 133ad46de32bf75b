using UnityEngine;

/// <summary>
/// Plays the game's sound effects, one clip an index, through the AudioSource beside it.
/// </summary>
public class SoundhadlerScr : MonoBehaviour
{
	public AudioClip[] _effects;

	public void playSoundEfeect(int effectNo)
	{
		audio.PlayOneShot(_effects[effectNo]);
	}
}
