/*
 * Toggles pause and shares it through the isPauseOn preference, which ImpulseController reads to
 * ignore shots. Only in the TargetsCrusher scene does it also freeze time, restoring the 2.4 time
 * scale on resume.
 */
using UnityEngine;

public class PauseBtnScript : MonoBehaviour {

	[HideInInspector] public bool isPauseOn = false;

	void Start () {
		PlayerPrefs.SetInt("isPauseOn", 0);
	}

	// Pause button mode between "Pause" and "Play"
	public void SetPauseMode () {
		isPauseOn = !isPauseOn;

		if (isPauseOn) {
			PlayerPrefs.SetInt("isPauseOn", 1);
			if (Application.loadedLevelName == "TargetsCrusher") Time.timeScale = 0.0f;
		}
		else {
			PlayerPrefs.SetInt("isPauseOn", 0);
			if (Application.loadedLevelName == "TargetsCrusher") Time.timeScale = 2.4f;
		}
	}
}
