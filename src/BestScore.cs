/// <summary>
/// Класс несет под собой следующий функционал:
/// 
/// Включает отображение лучшего результата
/// на панели окончания игры.
/// </summary>

using UnityEngine;

/// <summary>
/// Reads the stored best score for the game-over scene it sits in and writes it, once in Awake, to
/// the UILabel on the same GameObject.
/// </summary>
public class BestScore : MonoBehaviour {
	
	private int bestScore;
	
	//Awake
	void Awake(){
		GetBestScore();
	}
	
	//GetBestScore
	private void GetBestScore(){
		// The scene name picks the PlayerPrefs key: "GameOverMenu" uses "BestScore",
		// "GameOverMenuClassic" uses "BestScoreClassic" and "TargetsCrusherGameOver" uses
		// "BestScoreBoardCrush". In any other scene the label is left as it is.
		if(Application.loadedLevelName == "GameOverMenu"){
			if(PlayerPrefs.HasKey("BestScore")){
				bestScore = PlayerPrefs.GetInt("BestScore");
				gameObject.GetComponent<UILabel>().text = bestScore.ToString();
			}
			else{
				// When no key has been stored yet for this mode, the label shows 0.
				bestScore = 0;
				gameObject.GetComponent<UILabel>().text = bestScore.ToString();
			}
		}
		else if(Application.loadedLevelName == "GameOverMenuClassic"){
			if(PlayerPrefs.HasKey("BestScoreClassic")){
				bestScore = PlayerPrefs.GetInt("BestScoreClassic");
				gameObject.GetComponent<UILabel>().text = bestScore.ToString();
			}
			else{
				bestScore = 0;
				gameObject.GetComponent<UILabel>().text = bestScore.ToString();
			}
		}
		else if(Application.loadedLevelName == "TargetsCrusherGameOver"){
			if(PlayerPrefs.HasKey("BestScoreBoardCrush")){
				bestScore = PlayerPrefs.GetInt("BestScoreBoardCrush");
				gameObject.GetComponent<UILabel>().text = bestScore.ToString();
			}
			else{
				bestScore = 0;
				gameObject.GetComponent<UILabel>().text = bestScore.ToString();
			}
		}
	}
}
