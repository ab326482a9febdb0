/*
 * Handles Escape, which Unity also reports for the Android back key. Outside MainMenu it loads
 * MainMenu after 0.7 s, and in MainMenu it quits the application.
 */
using UnityEngine;

public class QuitBtn : MonoBehaviour {

	private void ExitGame()
	{
		Application.Quit();

	}

	private void MainMenuLoadLvl()
	{
		Application.LoadLevel("MainMenu");
	}

	private void GoToMainMenu()
	{
		Invoke("MainMenuLoadLvl", 0.7f);
	}

	private void Update()
	{
		
		if( Input.GetKeyDown(KeyCode.Escape) ) 
		{
			if(Application.loadedLevelName != "MainMenu")
			{
				GoToMainMenu();
			}	else if(Application.loadedLevelName == "MainMenu")
			{
				ExitGame();

			}
		}
	}

}
