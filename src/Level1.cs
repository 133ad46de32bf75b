using UnityEngine;

/// <summary>
/// The level's game-play object. It holds the chair, and on Start arms the Tray and the Tools
/// beside it for the saved level.
/// </summary>
public class Level1 : MonoBehaviour
{
	public GameObject ChairGo;
	public bool m_bBtnState;

	void Start()
	{
		int levelNo = PlayerPrefs.GetInt("CURRENTGAMELEVELNO");
		GetComponent<Tray>().DisplayTools(levelNo);
		GetComponent<Tools>().DisplayTools(levelNo);
	}
}
