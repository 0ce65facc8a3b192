/*
 * Loads saved progress, then unlocks level buttons up to ButtonsManager.levelWin. MoveLeft and
 * MoveRight slide every button by one Offset within bounds. Lerp with t = 1 returns its end point,
 * so each slide is instant.
 */
using UnityEngine;

public class LevelSelectScript : MonoBehaviour 
{
	public GameObject[] Buttons;
	public float Offset;

	private Cookies cookies;
	// Use this for initialization
	void Start () 
	{
		cookies = GameObject.Find("GeneralScript").GetComponent<Cookies>();
		// Runs before SetUpLevelSelect, which reads ButtonsManager.levelWin.
		cookies.LoadGame();
		SetUpLevelSelect();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MoveLeft()
	{
		// With 3 buttons and Offset 100, the first button stops at x = -200. The test runs before
		// shifting, so it never passes that point when starting from a multiple of Offset.
		if(Buttons[0].transform.localPosition.x > ((Buttons.Length-1) * Offset * -1))
		{
			for(int i = 0; i < Buttons.Length; i++)
			{
				Buttons[i].transform.localPosition = Vector3.Lerp(Buttons[i].transform.localPosition, 
				new Vector3((Buttons[i].transform.localPosition.x - Offset), Buttons[i].transform.localPosition.y, Buttons[i].transform.localPosition.z), 1f);
			}
		}
	}
	
	public void MoveRight()
	{
		// Mirror of MoveLeft. The last button can reach at most (Length-1)*Offset.
		if(Buttons[Buttons.Length-1].transform.localPosition.x < (Buttons.Length-1) * Offset)
		{
			for(int i = 0; i < Buttons.Length; i++)
			{
				Buttons[i].transform.localPosition = Vector3.Lerp(Buttons[i].transform.localPosition, 
				new Vector3((Buttons[i].transform.localPosition.x + Offset),Buttons[i].transform.localPosition.y, Buttons[i].transform.localPosition.z), 1f);
			}
		}
	}
	
	void SetUpLevelSelect()
	{
		// Scene objects are named from 1, as in Lvl1..LvlN and Locked1..LockedN, matching
		// levelWin's count.
		for (int i = 1; i <= Buttons.Length; i++)
		{
			GameObject button = GameObject.Find("Lvl" + i);
			GameObject lockOverlay = GameObject.Find("Locked" + i);
			
			if(i <= ButtonsManager.levelWin)
			{
				NGUITools.AdjustDepth(lockOverlay, -6);
			}
			else
			{
				// Locked levels keep their overlay and lose their collider, so clicks on them are
				// ignored.
				button.GetComponent<BoxCollider>().enabled = false;
			}
		}
	}
}
