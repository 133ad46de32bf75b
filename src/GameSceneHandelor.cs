using UnityEngine;

/// <summary>
/// Loads the game's scenes.
/// </summary>
public class GameSceneHandelor : MonoBehaviour
{
	public void LoadLevelSelectionScene()
	{
		Application.LoadLevel("LevelSelection");
	}
}
