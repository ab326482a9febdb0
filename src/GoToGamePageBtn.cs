/*
 * Opens a fixed store page when a button calls GoToGamePage.
 */
using UnityEngine;

public class GoToGamePageBtn : MonoBehaviour {


	public void GoToGamePage()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.WeldeVel.TinShot2");
	}
}
