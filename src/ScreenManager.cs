using UnityEngine;

/// <summary>
/// Holds one screen at a time as its child. LoadScreen replaces it with an instance of the screen
/// prefab of that name.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;
	GameObject m_currentScreen;

	public void LoadScreen(string screenName)
	{
		Destroy(m_currentScreen);
		foreach (GameObject screen in _screens)
		{
			if (screen.name == screenName)
			{
				m_currentScreen = (GameObject)Instantiate(screen);
				m_currentScreen.transform.parent = transform;
			}
		}
	}

	public void closeScreenManager()
	{
		Destroy(gameObject);
	}
}
