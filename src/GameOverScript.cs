/*
 * Checks each frame for a lost round: cans are still standing, none are moving, and
 * countOfShootings is below zero. When that happens it fades a black screen in, tints the
 * spotlights blue and saves the hit count once under a key for the current scene. Once the fade
 * reaches full opacity, it resets the shared static counters, destroys the remaining cans and
 * loads the matching game-over scene.
 */
using UnityEngine;
using System;

[Serializable]
public class GameOverScript : MonoBehaviour {
	[NonSerialized]
	public static bool gameOver = false;
	public GameObject blackPauseScreen;
	float alpha;
	public Light spotLight1;
	public Light spotLight2;
	public GameObject playAgainBtn;
	public GameObject GoToMainMenuBtn;
	bool start = true;
	
	public void GameOver () {
		if (M_Game.cansInLevel > 0 && !CanMovingDef.isMovinCans && 
		    ImpulseAndAngleController.countOfShootings < 0){
			gameOver = true;
			ScoreSistem.startMultiplShowing = false;
			ImpulseAndAngleController.isItFirstShoot = true;
		
			PauseFadeOut();
			playAgainBtn.SetActive(true);
			GoToMainMenuBtn.SetActive(true);
						
			// StartGameOverScene acts only after alpha has been clamped to exactly 1. Rising from
			// 0 at 0.5 per second, that takes about two seconds of repeated frames.
			StartGameOverScene();
			spotLight1.color = new Color(0, 0, 0.8f, 1);
			spotLight2.color = new Color(0, 0, 0.8f, 1);
			spotLight2.intensity = 0.130f;
			
			
			// start limits the score write to the first game-over frame, because GameOver runs
			// again on every Update while the fade continues.
			if (start){
				if (Application.loadedLevelName == "TinShot2") {
					GameObject.Find("RestOfBalls").SetActive(false);
					PlayerPrefs.SetInt("CurrentScore", CanDestroyTrigger.hitedCansCount);
				}else if (Application.loadedLevelName == "TinShotClassic")
					PlayerPrefs.SetInt("CurrentScoreClassic", CanDestroyTrigger.hitedCansCount);
				start = false;
			}
		}		
	}
	
	public void StartGameOverScene () {
		if (alpha == 1f) {
			GameObject[] cans = GameObject.FindGameObjectsWithTag("Can");
			// These statics outlive the scene, so they are reset to their starting values before
			// the next scene loads.
			ImpulseAndAngleController.countOfShootings = 3;
			CanDestroyTrigger.hitedCansCount = 0;
			ScoreSistem.multiplier = 1;
			for (int i = 0; i < cans.Length; i++) {
				Destroy (cans [i]);
			}
			ScoreSistem.countOfShootChoisesInLevel = 2;
			M_Game.cansInLevel = 0;
			M_Game.currentLevel = 0;
			ImpulseAndAngleController.isItFirstShoot = true;
			gameOver = false;
			if (Application.loadedLevelName == "TinShot2")
				Application.LoadLevel("GameOverMenu");
			else if (Application.loadedLevelName == "TinShotClassic")
				Application.LoadLevel("GameOverMenuClassic");
		}
	}
	
	public void PauseFadeOut(){
		if (alpha != 0)
			blackPauseScreen.SetActive(true);
		int fadeDir = 1;
		alpha += fadeDir * 0.5f * Time.deltaTime;
		alpha = Mathf.Clamp(alpha, 0, 1f);
		
		Color screenColor = blackPauseScreen.renderer.material.color;
		screenColor.a = alpha;
		blackPauseScreen.renderer.material.color = screenColor;
	}
	
	public void PauseFadeIn(){
		int fadeDir = -1;
		alpha += fadeDir * 0.4f * Time.deltaTime;
		alpha = Mathf.Clamp(alpha, 0, 0.6f);
		
		Color screenColor = blackPauseScreen.renderer.material.color;
		screenColor.a = alpha;
		blackPauseScreen.renderer.material.color = screenColor;
		
		if (alpha == 0)
			blackPauseScreen.SetActive(false);
	}
		
	public void Update () {
		GameOver();
	}
}
