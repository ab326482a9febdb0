/*
 * Draws a full-screen texture on every GUI pass, with an alpha that moves toward 0 or toward a cap
 * at fadeSpeed per second. The cap is 1, or 0.5 while paused. The static methods only set the
 * direction and the cap, so any script can start a fade and the running OnGUI carries it out.
 * Start begins each scene fully covered and fading in.
 */
using UnityEngine;
using System;

[Serializable]
public class FadeScreen : MonoBehaviour {
	public static float to = 1;
	public static float alpha = 1.0f;
	public static float alphaForPause = 1.0f;
	public static int fadeDir = 1;
	public static int fadeDirForPause = 1;
	public static float toForPause = 1;
	
	//Texture2D for comon fadeOut 
	public Texture2D fadeOutTexture;
	//float for fadeOut speed
	public float fadeSpeed;
	//level of drawing
	public int drawDepth;
	
	public FadeScreen(){
		fadeSpeed = 0.2f;
		drawDepth = -1000;
	}
	
	//fade func
	public void OnGUI () {
	
		// With fadeSpeed 0.2, alpha changes by 0.2 per second, so a full fade from 1 to 0 takes
		// about five seconds of game time.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		// Clamping to the cap makes a fade-out during pause stop at half opacity.
		alpha = Mathf.Clamp(alpha, 0, FadeScreen.to);
		
		alphaForPause += fadeDirForPause * fadeSpeed*Time.deltaTime;
		alphaForPause = Mathf.Clamp(alphaForPause, 0, FadeScreen.toForPause);
		
		Color guiColor = GUI.color;
		guiColor.a = FadeScreen.alpha;
		GUI.color = guiColor;
		GUI.depth = drawDepth;
		
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	public static void fadeIn (float t){
		if (IsBtnPress.isPauseOn)
			to = 0.5f;
		else if (!IsBtnPress.isPauseOn)
			to = 1;
		fadeDir = -1;
	}
	
	public static void fadeOut (float t){
		if (IsBtnPress.isPauseOn)
			to = 0.5f;
		else if (!IsBtnPress.isPauseOn)
			to = 1;
		fadeDir = 1;
	}
	
	public static void FadeOutFadeIn(){
		if (IsBtnPress.isPauseOn)
			to = 0.5f;
		else if (!IsBtnPress.isPauseOn)
			to = 1;
		fadeDir = 1;
		fadeIn(2f);
	}
	
	public void Start (){
		FadeScreen.alpha = 1f;
		FadeScreen.fadeIn (1.5f);
	}
}
