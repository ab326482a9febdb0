/*
 * Sets StartReloadLvl to 1 on load and in ReloadBtn, which also zeroes CurrentScore and reloads
 * the scene only when it is TargetsCrusher.
 */
using UnityEngine;

public class ReloadBtnScript : MonoBehaviour {

	void Awake () {
		PlayerPrefs.SetInt("StartReloadLvl", 1);
	}

	public void ReloadBtn () {
		PlayerPrefs.SetInt("StartReloadLvl", 1);
		PlayerPrefs.SetInt("CurrentScore", 0);
		if (Application.loadedLevelName == "TargetsCrusher") Application.LoadLevel("TargetsCrusher");
	}
}
