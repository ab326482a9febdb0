/*
 * Button handlers that open two fixed store pages, plus UnlockNew10Lvls, which saves
 * UnlockNewLevels1 as 1.
 */
using UnityEngine;

public class PlayInMyGamesBtn : MonoBehaviour {


	public void OpenURL()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.WeldeVel.StreetGunner");
	}

    public void PlayBasketballFrenzy()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Company.WeldeVel");
    }


	public void UnlockNew10Lvls()
	{
		PlayerPrefs.SetInt("UnlockNewLevels1", 1);
	}
}
