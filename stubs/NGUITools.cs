// Stand-in for the NGUI interface kit: a widget's depth, and the one call the scripts make.
using UnityEngine;

public class UIWidget : MonoBehaviour { public int depth; }

public static class NGUITools
{
	public static void AdjustDepth(GameObject go, int adjustment) => go.GetComponent<UIWidget>().depth += adjustment;
}
