/*
 * Drives the end-of-game buttons, branching on the object's name; Awake hides the object. While
 * GameOverScript.gameOver holds, Update starts a coroutine each frame that slides the button along
 * x toward the finish marker. When game over clears, both named buttons snap back to the start
 * marker and hide. Pressing plays a sound and grows the button toward 1.2 times its scale; release
 * runs the named action once.
 */
using UnityEngine;
using System.Collections;

public class PlayButtonScript : MonoBehaviour 
{
	int countOfGamePlaying;
	public AudioClip onButtonSound;
	public float u = 10, v = 10;
	Vector3 startScale;
	Vector3 finishScale;
	bool isPlayBtnDown = false;
	bool startFunction;
	public Light spotLight1;
	public Light spotLight2;
	
	public Transform startBtnPos;
	public Transform finishBtnPos;
	float sliderJourneyLength;
	
	bool getStartTime = true;
	
	float startTime;
	
	float yieldTimePlayAgBtn = 1.2f;
	float yieldTimeGoToMainMenuAgBtn = 1.6f;
	
	public virtual void OnMouseDown()
	{
		audio.PlayOneShot(onButtonSound);
		isPlayBtnDown = true;
	}
	
	public virtual void OnMouseUp()
	{
		isPlayBtnDown = false;
		getStartTime = true;
	}
	
	/// <summary>
	/// After a name-dependent delay, moves the button once along x at 7 units per second from the
	/// first recorded start time, keeping y and z. Because Update starts a new call every frame,
	/// the single moves add up to a continuous slide. With markers 14 units apart, the button
	/// reaches the finish 2 s after the first delay ends.
	/// </summary>
	public virtual IEnumerator StartMoveBtn()
	{
		if(gameObject.name == "PlayAgainBtn")
			yield return new WaitForSeconds(yieldTimePlayAgBtn);
		else if(gameObject.name == "GoToMainMenuBtn")
			yield return new WaitForSeconds(yieldTimeGoToMainMenuAgBtn);
		
		if(getStartTime)
		{
			startTime = Time.time;
			getStartTime = false;
		}
		
		float distCovered = (Time.time - startTime) *7;
		float fracJourney = distCovered / sliderJourneyLength;
		gameObject.transform.position = Vector3.Lerp(new Vector3(startBtnPos.position.x, gameObject.transform.position.y, gameObject.transform.position.z), 
			                                            new Vector3(finishBtnPos.position.x, gameObject.transform.position.y, gameObject.transform.position.z), fracJourney);
	}
	
	public virtual void PulsePlayAgainBtn()
	{
		if(gameObject.name == "PlayAgainBtn")
			if(gameObject.transform.position.x == finishBtnPos.position.x)
		{
			
		}
	}
	
	public virtual void Awake()
	{
		startScale = gameObject.transform.localScale;
		finishScale = startScale * 1.2f;
		gameObject.SetActive(false);
		sliderJourneyLength = Vector3.Distance(startBtnPos.position, finishBtnPos.position);
	}
	public virtual void Update()
	{
		if(GameOverScript.gameOver)
			StartCoroutine(StartMoveBtn());
		else if(!GameOverScript.gameOver)
		{
			if(gameObject.name == "PlayAgainBtn" || gameObject.name == "GoToMainMenuBtn")
			{
				gameObject.transform.position = new Vector3(startBtnPos.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
				getStartTime = true;
				gameObject.SetActive(false);
			}
		}
		
		
		
		if(isPlayBtnDown)
		{
			gameObject.transform.localScale = Vector3.Lerp(gameObject.transform.localScale, finishScale, Time.deltaTime * 5);
			startFunction = true;
		}
		else if(!isPlayBtnDown)
		{
			gameObject.transform.localScale = Vector3.Lerp(gameObject.transform.localScale, startScale, Time.deltaTime * 5);
			if(gameObject.name == "PlayAgainBtn" && startFunction && GameOverScript.gameOver)
			{
				// Same reset as the in-game reload button, plus clearing gameOver and restoring
				// both spotlights' colours and the second one's intensity.
				GameObject[] cans = GameObject.FindGameObjectsWithTag("Can");
				ImpulseAndAngleController.countOfShootings = 3;
				CanDestroyTrigger.hitedCansCount = 0;
				ScoreSistem.multiplier = 1;
				
				for(int i=0; i<cans.Length; i++)
					Destroy(cans[i]);

				ScoreSistem.countOfShootChoisesInLevel = 2;
				M_Game.cansInLevel = 0;
				M_Game.currentLevel = 0;
				GameOverScript.gameOver = false;
				spotLight1.color = new Color(0.98f, 0.86f, 1f, 1f);
				spotLight2.color = new Color(0.82f, 0.82f, 0.9f, 1f);
				spotLight2.intensity = 4.39f;
			}
			
			if(gameObject.name == "GoToMainMenuBtn" && startFunction)
			{
				// Cleared before loading, because the static flag would otherwise carry into the
				// menu scene.
				GameOverScript.gameOver = false;
				Application.LoadLevel("MainMenu");
			}
			startFunction = false;
		}
	}
}
