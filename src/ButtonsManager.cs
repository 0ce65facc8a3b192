using UnityEngine;

public class ButtonsManager : MonoBehaviour
{
	// The furthest level unlocked; level 1 is always open.
	public static int levelWin = 1;
	public static bool isBackFromLevel;
}
