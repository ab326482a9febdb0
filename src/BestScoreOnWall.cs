/*
 * Shows the saved best score for the loaded scene on a TextMesh once, at start. The wording is
 * localized when the system language is Ukrainian or Russian and English otherwise. If that scene
 * has no saved best score, the object deactivates itself.
 */
using UnityEngine;

public class BestScoreOnWall : MonoBehaviour {

	public TextMesh textMesh;

	// Use this for initialization
	void Start () {
	
		if(Application.loadedLevelName == "TinShotClassic"){

			if(PlayerPrefs.HasKey("BestScoreClassic")){
				if(Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Russian){
					textMesh.text = ("Рекорд: " + PlayerPrefs.GetInt("BestScoreClassic").ToString());
				}
				else{
					textMesh.text = ("Best: " + PlayerPrefs.GetInt("BestScoreClassic").ToString());
				}
			}
			else{
				gameObject.SetActive(false);
			}

		}			 
		 
		// A scene matching neither name leaves the text and the object unchanged.
		if(Application.loadedLevelName == "TargetsCrusher"){

			if(PlayerPrefs.HasKey("BestScoreBoardCrush")){
				if(Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Russian){
					textMesh.text = ("Рекорд: " + PlayerPrefs.GetInt("BestScoreBoardCrush").ToString());
				}
				else{
					textMesh.text = ("Best: " + PlayerPrefs.GetInt("BestScoreBoardCrush").ToString());
				}
			}
			else{
				gameObject.SetActive(false);
			}

		}

	}

}
