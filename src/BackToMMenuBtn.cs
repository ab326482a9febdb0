/*
 * Loads the MainMenu scene whenever GoToMainMenu is called, e.g. from a button.
 */
using UnityEngine;

public class BackToMMenuBtn : MonoBehaviour {

	public void GoToMainMenu () {
		Application.LoadLevel("MainMenu");
	}
}
