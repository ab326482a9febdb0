/*
 * Slides its panel in at start. On an NGUI click it plays both panels backward and plays a tap
 * sound, then after 1.5 s sets PlayAgain to 1 and loads MainMenu.
 */
using UnityEngine;

public class MainMenuBtn : MonoBehaviour {


	public GameObject myPanel;
	public GameObject neighborPanel;
	public AudioClip tapSound;

	// Use this for initialization
	void Start () 
	{
		myPanel.GetComponent<UIPlayTween>().Play(true);	
	}        
	

	private void OnClick()
	{
		myPanel.GetComponent<UIPlayTween>().Play(false);
		neighborPanel.GetComponent<UIPlayTween>().Play(false);
		audio.PlayOneShot(tapSound);
		
		Invoke("GoToMainMenu", 1.5f);
	}

	private void GoToMainMenu()
	{
		PlayerPrefs.SetInt("PlayAgain", 1);
		Application.LoadLevel("MainMenu");
	}

}
