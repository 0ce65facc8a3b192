/*
 * Saves ButtonsManager.levelWin to PlayerPrefs and reads it back, defaulting to 1.
 */
using UnityEngine;

public class Cookies : MonoBehaviour
{
	public void SaveGame()
	{
		PlayerPrefs.SetInt("levelWin", ButtonsManager.levelWin);
		PlayerPrefs.Save();
	}

	public void LoadGame()
	{
		ButtonsManager.levelWin = PlayerPrefs.GetInt("levelWin", 1);
	}
}
