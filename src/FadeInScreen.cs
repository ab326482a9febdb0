/*
 * Runs a fade widget's color tween forward to tc.to and sets StartNextLevel to 1 there, then plays
 * the tween in reverse. Once the color is back at tc.from, it resets the flag to 0 and hides
 * itself.
 */
using UnityEngine;

public class FadeInScreen : MonoBehaviour {

	private TweenColor tc;
	private UIWidget wid;
	private UIPlayTween pt;	
	private bool goBack;

	// Use this for initialization
	void Start () 
	{
		tc = gameObject.GetComponent<TweenColor>();
		wid = gameObject.GetComponent<UIWidget>();
		pt = gameObject.GetComponent<UIPlayTween>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(wid.color == tc.to)
		{
			PlayerPrefs.SetInt("StartNextLevel", 1);
			pt.Play(false);
			goBack = true;
		}

		if(wid.color == tc.from && goBack)
		{
			PlayerPrefs.SetInt("StartNextLevel", 0);
			gameObject.SetActive(false);
			goBack = false;
		}


		// This check comes after the hide step, so a widget that was just deactivated does not
		// start again.
		if(gameObject.activeInHierarchy && wid.color == tc.from)
		{
			tc.Play(true);
		}

	}
}
