/*
 * Counts the level down from 60 plus any extraTime, losing one unit per 2.4 seconds since Start,
 * and shows it as "00:" plus the number. At zero it stops the count and shows the time-up text. It
 * then saves ScoreShow's score and loads the game-over scene 2.5 seconds later.
 */
using UnityEngine;

public class TimeCount : MonoBehaviour {

	public GameObject time3Dtext;
	public GameObject timeIsUp3Dtext;

	private TextMesh timeTextMesh;
	[HideInInspector]
	public bool startLvlTimeCount = true;
	private float startTime;
	private int totalLvlTime = 60;
	[HideInInspector]
	public int timeForShowing = 1;
	[HideInInspector]
	public int extraTime;
	[HideInInspector]
	public bool extraTimePeriod;
	[HideInInspector]
	public bool startGetStTime = true;
	private ScoreShow scoreShow;

	void CountTime () {
		if(startLvlTimeCount){
			// For example, 12 seconds after start with no extra time: 60 - floor(12 / 2.4) = 55.
			timeForShowing = totalLvlTime + extraTime - Mathf.FloorToInt((Time.time - startTime)/2.4f);
			timeTextMesh.text = ("00:" + timeForShowing.ToString());
			StopGame();
		}
	}

	void StopGame(){

		// Clearing startLvlTimeCount also stops TargetCreator from spawning targets.
		if(timeForShowing == 0){
			startLvlTimeCount = false;
			Invoke("StartGameOverMenu",2.5f);
			timeIsUp3Dtext.SetActive(true);
			PlayerPrefs.SetInt("CurScoreBoardCrush", scoreShow.curScore);
		}

	}

	void StartGameOverMenu(){
		Application.LoadLevel("TargetsCrusherGameOver");
	}

	void GetStartTime(){
		if(startGetStTime){
		startTime = Time.time;
			startGetStTime = false;
			extraTime = 0;
		}
	}

	// Use this for initialization
	void Start () {
		timeTextMesh = time3Dtext.GetComponent<TextMesh>();
		GetStartTime();
		scoreShow = gameObject.GetComponent<ScoreShow>();
	}
	
	// Update is called once per frame
	void Update () {
		CountTime();
	}
}
