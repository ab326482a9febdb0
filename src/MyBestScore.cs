/*
 * Shows one saved best score in this object's UILabel, choosing the key by the GameObject name.
 * Any other name leaves the label unchanged.
 */
using UnityEngine;

public class MyBestScore : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(gameObject.name == "TinShot2ScoreLabel")
			gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("BestScore").ToString();
		
		else if(gameObject.name == "TinShotMiniScoreLabel")
			gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("BestScoreClassic").ToString();

		else if(gameObject.name == "CrushBoardScoreLabel")
			gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("BestScoreBoardCrush").ToString();	
	}
	
}
