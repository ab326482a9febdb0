/*
 * When PlayerPrefs StartReloadLvl is 1, the stored isPauseOn is not 1 and the game is not over,
 * resets the level like the reload button. It then clears StartReloadLvl so each request runs
 * once.
 */
using UnityEngine;

public class ReloadBtnScript2NGUI : MonoBehaviour 
{
	public virtual void Reload()
	{
		if(PlayerPrefs.GetInt("StartReloadLvl") == 1 && PlayerPrefs.GetInt("isPauseOn") != 1 && !GameOverScript.gameOver)
		{
			GameObject[] cans = GameObject.FindGameObjectsWithTag("Can");
			ImpulseAndAngleController.countOfShootings = 3;
			CanDestroyTrigger.hitedCansCount = 0;
			ScoreSistem.multiplier = 1;
			
			for(int i=0; i<cans.Length; i++)
				Destroy(cans[i]);
			
			ScoreSistem.countOfShootChoisesInLevel = 2;
			M_Game.cansInLevel = 0;
			M_Game.currentLevel = 0;
			PlayerPrefs.SetInt("StartReloadLvl", 0);
		}
	}
	
	public virtual void Start()
	{
		Reload();
	}
	public virtual void Update()
	{
		Reload();
	}
}
