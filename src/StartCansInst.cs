/*
 * On Awake, sets the PlayAgain and StartNextLevel preferences to 1.
 */
using UnityEngine;

public class StartCansInst : MonoBehaviour {

	void Awake () {
		PlayerPrefs.SetInt("PlayAgain", 1);
		PlayerPrefs.SetInt("StartNextLevel", 1);
	}
}
