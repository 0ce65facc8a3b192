/*
 * When the Player enters this trigger, it shows a loading overlay and an interstitial ad. It
 * raises levelWin if this is the newest level, saves, and returns to the title screen.
 */
using UnityEngine;

public class NextSceneTrigger : MonoBehaviour 
{
	private Cookies cookies;
	private int currentLevel = 1;

	void Start()
	{
		cookies = GameObject.Find("GeneralScript").GetComponent<Cookies>();
		AdmobAd.Instance().LoadInterstitialAd(true);
		// Scenes other than Level1–Level3 keep the default of 1.
		if(Application.loadedLevelName == "Level1")
		{
			currentLevel = 1;
		}
		else if(Application.loadedLevelName == "Level2")
		{
			currentLevel = 2;
		}
		else if(Application.loadedLevelName == "Level3")
		{
			currentLevel = 3;
		}
	}

	// Following function is called when user is complete this mission. 
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			GameObject loading = Instantiate(Resources.Load("Loading(1)")) as GameObject;
			loading.transform.parent = GameObject.Find("hudAndMenus").transform;
			AdmobAd.Instance().ShowInterstitialAd();
			// Loads the next interstitial right after showing this one.
			AdmobAd.Instance().LoadInterstitialAd(true);
			
			// With levelWin 1 on Level1, 0 < 1 raises it to 2. Replaying Level1 with levelWin 3
			// gives 2 < 1, so nothing changes.
			if(ButtonsManager.levelWin - 1 < currentLevel)
			{
				ButtonsManager.levelWin ++;
			}
			cookies.SaveGame();
			Application.LoadLevel("TitleScreen");
			ButtonsManager.isBackFromLevel = true;
		}	
	}
}
