/*
 * On click, waits one second, sets the PlayAgain preference to 1, then loads MainMenu.
 */
using UnityEngine;

public class BackToMMenuBtnScript : MonoBehaviour {

	private void OnClick () {
		Invoke("GoToMainMenu", 1.0f);
	}

	private void GoToMainMenu () {
		PlayerPrefs.SetInt("PlayAgain", 1);
		Application.LoadLevel("MainMenu");
	}
}
