/// <summary>
/// Класс следует за префабам кнопки "Сыграть еще разю".
/// 
/// Задает действия по нажатию кнопки "Сыграть еще раз".
/// </summary>

using UnityEngine;

/// <summary>
/// Animates the panels out on click and, 1.5 s later, loads the gameplay scene that matches the
/// current menu.
/// </summary>
public class PlayAgainBtn : MonoBehaviour {
	
	//myPanel
	public GameObject myPanel;
	
	//neighborPanel
	public GameObject neighborPanel;
	
	//tapSound
	public AudioClip tapSound;
	
	//Start
	void Start(){
		// The panel tweens in on scene start, and OnClick plays both panels backward.
		myPanel.GetComponent<UIPlayTween>().Play(true);
	}
	
	//OnClick
	void OnClick(){
		myPanel.GetComponent<UIPlayTween>().Play(false);
		neighborPanel.GetComponent<UIPlayTween>().Play(false);
		audio.PlayOneShot(tapSound);
		// The 1.5 s delay gives the closing tweens and the tap sound time to play before the scene
		// changes.
		Invoke("StartNewLevel", 1.5f);
	}
	
	//StartNewLevel
	private void StartNewLevel(){
		// "PlayAgain" is set to 1 before every load, including loads from the main menu.
		PlayerPrefs.SetInt("PlayAgain", 1);
		if(Application.loadedLevelName == "GameOverMenu"){
			Application.LoadLevel("TinShot2");
		} 
		else if(Application.loadedLevelName == "GameOverMenuClassic"){
			Application.LoadLevel("TinShotClassic");
		}
		else if(Application.loadedLevelName == "TargetsCrusherGameOver"){
			Application.LoadLevel("TargetsCrusher");
		}
		else if(Application.loadedLevelName == "MainMenu"){
			// On the main menu, the button's GameObject name picks the mode. A name not listed
			// here loads nothing.
			if(gameObject.name == "PlayTinShot2Button"){
				Application.LoadLevel("TinShot2");
			}
			else if(gameObject.name == "PlayTinShotMiniButton"){
				Application.LoadLevel("TinShotClassic");
			}
			else if(gameObject.name == "BoardCrushButton"){
				Application.LoadLevel("TargetsCrusher");
			}
		}
	}
}
