/*
 * One script serves several buttons and branches on the game object's name. Mouse events mark
 * press and release; while held, the button grows toward 60 times its start scale. On the first
 * frame after release, the named action runs once: pause toggle, level reset, loading MainMenu, or
 * sound toggle. Pause and sound state are static and read by InGameMenu, and each frame a black
 * overlay fades toward 0.6 alpha while paused and back to 0 otherwise.
 */
using UnityEngine;

public class IsBtnPress : MonoBehaviour 
{
	bool isBtnPressed;
	Vector3 startScale;
	Vector3 finishScale;
	bool startFunction;
	static public bool isPauseOn;
	public float duration = 2.0f;
	static public float startTime;
	bool startTimeForSlide = true;
	bool noZeroSlide;
	public GameObject blackPauseScreen;
	float alpha;
	static public bool isSoundOn = true;
	
	public virtual void Start()
	{
		startScale = transform.localScale;
		finishScale = startScale * 60;
		// The overlay starts active but transparent; with pause off, the first Update's fade
		// deactivates it because alpha is already 0.
		blackPauseScreen.SetActive(true);
		Color pauseScreenColor = blackPauseScreen.renderer.material.color;
		pauseScreenColor.a = alpha = 0;
		blackPauseScreen.renderer.material.color = pauseScreenColor;
	}
	
	public virtual void OnMouseDown()
	{
		isBtnPressed = true;
	}
	
	public virtual void OnMouseUp()
	{
		isBtnPressed = false;
	}
	public virtual void PauseFadeOut()
	{
		if(alpha != 0)
			blackPauseScreen.SetActive(true);
		// At 0.4 per second, the fade takes 1.5 s to reach the 0.6 cap.
		alpha += 0.4f*Time.deltaTime;
		alpha = Mathf.Clamp(alpha, 0, 0.6f);
		Color pauseScreenColor = blackPauseScreen.renderer.material.color;
		pauseScreenColor.a = alpha;
		blackPauseScreen.renderer.material.color = pauseScreenColor;
	}
	public virtual void PauseFadeIn()
	{
		alpha -= 0.4f*Time.deltaTime;
		alpha = Mathf.Clamp(alpha, 0, 0.6f);
		Color pauseScreenColor = blackPauseScreen.renderer.material.color;
		pauseScreenColor.a = alpha;
		blackPauseScreen.renderer.material.color = pauseScreenColor;
		if(alpha == 0)
			blackPauseScreen.SetActive(false);
	}
	
	public virtual void Update()
	{
		
		
		if(isBtnPressed)
		{
			transform.localScale = Vector3.Lerp(transform.localScale, finishScale, Time.deltaTime * 15);
			// Records a press so that the release branch fires its action once and then clears it.
			startFunction = true;
		}
		else if(!isBtnPressed)
		{
			transform.localScale = Vector3.Lerp(transform.localScale, startScale, Time.deltaTime * 15);
			if(gameObject.name == "PauseBtn" && startFunction == true && !GameOverScript.gameOver)
			{
				isPauseOn = !isPauseOn;
				if(isPauseOn)
				{
					GameObject.Find("ReloadBtn").GetComponent<GUITexture>().enabled = false;
					
					
				}
				else if(!isPauseOn)
				{
					GameObject.Find("ReloadBtn").GetComponent<GUITexture>().enabled = true;
					
				}
			}
			else if(gameObject.name == "ReloadBtn" && !isPauseOn && startFunction == true)
			{
				
				GameObject[] cans = GameObject.FindGameObjectsWithTag("Can");
				ImpulseAndAngleController.countOfShootings = 3;
				CanDestroyTrigger.hitedCansCount = 0;
				ScoreSistem.multiplier = 1;
				
                for(int i=0; i<cans.Length; i++)
					Destroy(cans[i]);
				
				// With this at 2, ScoreSistem's next check with cansInLevel 0 takes its reset
				// branch instead of raising the multiplier.
				ScoreSistem.countOfShootChoisesInLevel = 2;
				M_Game.cansInLevel = 0;
				M_Game.currentLevel = 0;
			}
			
			else if(gameObject.name == "BackToMainMenuBtn" && startFunction == true)
			{
				Application.LoadLevel("MainMenu");
			}
			else if(gameObject.name == "SoundBtn" && startFunction == true)
			{
				isSoundOn = !isSoundOn;
				if(isSoundOn)
					AudioListener.volume = 1f;
				else if(!isSoundOn)
					AudioListener.volume = 0f;
			}
			startFunction = false;
		}
		if(isPauseOn)
			PauseFadeOut();
		else if(!isPauseOn)
			PauseFadeIn();

	}
}
