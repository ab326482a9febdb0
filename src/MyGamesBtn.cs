/*
 * Slides its panel in at start. An NGUI click plays both panels backward with a tap sound, without
 * leaving the scene.
 */
using UnityEngine;

public class MyGamesBtn : MonoBehaviour {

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

	}
}
