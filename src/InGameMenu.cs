/*
 * Cuts button icons out of the shared sprite sheet and lays out GUITexture buttons in pixels
 * derived from screen size. Each frame, Update shows or hides the buttons from the static pause,
 * sound and game-over flags. It also slides a world-space marker toward a finish marker when the
 * multiplier display starts at 2, and back when the display stops or the game ends. Update turns
 * the marker's position into a screen x, and OnGUI draws the multiplier panel at that x beside the
 * score.
 */
using UnityEngine;

public class InGameMenu : MonoBehaviour 
{
	public Texture2D sourceTex; // source texture for buttons and preload screen
	public GUITexture guiTextureBtn;
	float screenWidth;
	float screenHeight;
	public GUITexture backToMainMenuBtn;
	/// <summary>
	/// Static reference to the same GUITexture as backToMainMenuBtn, assigned in Awake;
	/// SlideBackAndSoundBtn places it through this field and enables it through the instance one.
	/// </summary>
	static public GUITexture backToMainMenuBtnClone;
	public GUITexture topMenuPanelPrefab;
	public GUITexture pauseBtn;
	public GUITexture relBtn;
	public GUITexture soundBtn;
	Texture2D soundOnTexture;
	Texture2D soundOffTexture;
	Texture2D multiplierTexture;
	float yPosBackBtn;
	float yPosSoundBtn;
	
	public GUISkin scoreSkin;
	public GUIStyle scoreStyle; // GUIStyle for score
	public GUIStyle multiplierStyle;
	public GUIStyle buttomMultPlaneStyle;
	float myResolutionY;

	float buttomMultPlaneXPos;
	float buttomMultPlaneYPos;
	float buttomMultPlaneWidth;
	float buttomMultPlaneHeight;
	float buttomMultPlaneStartXPos;
	float buttomMultPlaneFinishXPos;
	float sliderJourneyLength;
	float clampFloat;

	public GameObject sliderFantomForMultiplier;
	public GameObject startPosFantomForMult;
	public GameObject finishPosFantomForMult;
	float sliderFantomJourneyLength;
	/// <summary>
	/// True until the outward slide records its start time, then false until the return slide
	/// records its own, so each direction is timed from its own first frame.
	/// </summary>
	bool getStartTime = true;
	float startTime;
	float time;

	
	/// <summary>
	/// Copies the pixel block inside sourceTextureRect into a new texture of the same size. The
	/// rect is truncated to ints and counted from the texture's bottom-left, as GetPixels does.
	/// </summary>
	public virtual Texture2D CreateMenuTexture(Texture2D sourceTexture, Rect sourceTextureRect)
	{
		int startX = (int)sourceTextureRect.x;
		int startY= (int)sourceTextureRect.y;
		int width = (int) sourceTextureRect.width;
		int height = (int)sourceTextureRect.height;
		
		Color[] pix = sourceTexture.GetPixels(startX,startY, width, height);
		Texture2D newTexture = new Texture2D(width, height);
		
		newTexture.SetPixels( pix );
		newTexture.Apply();
		return newTexture;
	}
	
	public virtual void Awake()
	{
		// UI position
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		// pause button
		Rect sourcePauseBtnRect = new Rect(0, 118, 43, 43);
		// On 480x800 this gives x 24, y 800-32-40 = 728 and side 60; width sets both sides so the
		// button stays square.
		Rect pauseBtnRect = new Rect(screenWidth/20, (screenHeight - screenHeight/25 - screenWidth/12), screenWidth/8, screenWidth/8);
		pauseBtn.transform.position = new Vector3(0, 0, 0); // position
		// With the transform at the origin and scale near zero, the drawn size and place come from
		// pixelInset alone.
		pauseBtn.transform.localScale = new Vector3(0.0001f, 0.0001f, 0); // scale
		Texture2D pauseButton = CreateMenuTexture(sourceTex, sourcePauseBtnRect);
		pauseBtn.texture = pauseButton;
		pauseBtn.pixelInset = pauseBtnRect;
		
		// back to main menu button
		backToMainMenuBtnClone = backToMainMenuBtn;
		Rect sourceMainMenuRect = new Rect(0, 213, 43, 43);
		backToMainMenuBtnClone.transform.position = new Vector3(0, 0, 0.1f); // position
		backToMainMenuBtnClone.transform.localScale = new Vector3(0.0001f, 0.0001f, 0); // scale
		Texture2D mainMenuButton = CreateMenuTexture(sourceTex, sourceMainMenuRect);
		backToMainMenuBtnClone.texture = mainMenuButton;
		
		// reload button
		Rect sourceRelBtnRect = new Rect(0, 165, 43, 43);
		// Mirrors the pause button from the right edge: on a 480-wide screen, x = 480-24-60 = 396.
		Rect relBtnRect = new Rect((screenWidth - screenWidth/20 - screenWidth/8), (screenHeight - screenHeight/25 - screenWidth/12), screenWidth/8, screenWidth/8);
		relBtn.transform.position = new Vector3(0, 0, 0); // position
		relBtn.transform.localScale = new Vector3(0.0001f, 0.0001f, 0); // scale
		Texture2D reloadButton = CreateMenuTexture(sourceTex, sourceRelBtnRect);
		relBtn.texture = reloadButton;
		relBtn.pixelInset = relBtnRect;
		
		
		Rect sourceSoundOnRect = new Rect(46, 213, 43, 43);
		Rect sourceSoundOffRect = new Rect(46, 165, 43, 43);
		soundBtn.transform.position = new Vector3(0, 0, 0.1f); // position
		soundBtn.transform.localScale = new Vector3(0.0001f, 0.0001f, 0); // scale
		soundOnTexture = CreateMenuTexture(sourceTex, sourceSoundOnRect);
		soundOffTexture = CreateMenuTexture(sourceTex, sourceSoundOffRect);
		soundBtn.texture = soundOnTexture;

	}
	/// <summary>
	/// Called from Update every frame. It puts the back button screenWidth/7 above mid-height and
	/// the sound button the same distance below, both at the left gap, shows them only while
	/// paused, and sets the sound icon. On 480x800, Screen.height/2 is 400 by integer division, so
	/// the y values are about 468.6 and 331.4.
	/// </summary>
	public virtual void SlideBackAndSoundBtn()
	{
		float gapXBetweenButtons = screenWidth/20;
		yPosBackBtn = (Screen.height/2 + screenWidth/7);
		yPosSoundBtn = (Screen.height/2 - screenWidth/7);
		Rect backBtnRect = new Rect(gapXBetweenButtons, yPosBackBtn, screenWidth/8, screenWidth/8);
		Rect soundBtnRect = new Rect(gapXBetweenButtons, yPosSoundBtn, screenWidth/8, screenWidth/8);
		
		backToMainMenuBtnClone.pixelInset = backBtnRect;
		soundBtn.pixelInset = soundBtnRect;
		if(IsBtnPress.isPauseOn)
		{
			this.backToMainMenuBtn.enabled = true;
			soundBtn.enabled = true;
		}
		else if(!IsBtnPress.isPauseOn)
		{
			this.backToMainMenuBtn.enabled = false;
			soundBtn.enabled = false;
		}
		if(IsBtnPress.isSoundOn)
			soundBtn.texture = soundOnTexture;
		else if(!IsBtnPress.isSoundOn)
			soundBtn.texture = soundOffTexture;
	}
	public virtual void Start()
	{
		myResolutionY = Screen.height;
		
		scoreStyle.normal.textColor = Color.white;
		scoreStyle.fontStyle = FontStyle.Bold;
		scoreStyle.alignment = TextAnchor.MiddleCenter;
		
		multiplierStyle.normal.textColor = Color.yellow;
		multiplierStyle.fontStyle = FontStyle.Bold;
		multiplierStyle.alignment = TextAnchor.MiddleCenter;
		
		buttomMultPlaneWidth = Screen.width/3.5f;
		// Integer division: a 482-wide screen gives 96, not 96.4, while the width above divides by
		// a float.
		buttomMultPlaneHeight = Screen.width/5;

		// World distance between the markers; Update divides the distance covered by it to get the
		// Lerp fraction.
		sliderFantomJourneyLength = Vector3.Distance(startPosFantomForMult.transform.position, finishPosFantomForMult.transform.position);
		
		// Font sizes step with screen height: a 720-pixel height falls in 640 to 799 and gives 65
		// for the score and 30 for the multiplier.
		if(myResolutionY < 426)
		{
			scoreStyle.fontSize = 35;
			multiplierStyle.fontSize = 10;
		}
		else if( 426 <= myResolutionY && myResolutionY < 470)
		{
			scoreStyle.fontSize = 45;
			multiplierStyle.fontSize = 20;
		}
		else if( 470 <= myResolutionY && myResolutionY < 640)
		{
			scoreStyle.fontSize = 50;
			multiplierStyle.fontSize = 25;
		}
		else if(640 <=  myResolutionY && myResolutionY < 800)
		{
			scoreStyle.fontSize = 65;
			multiplierStyle.fontSize = 30;
		}
		else if( 800 <= myResolutionY && myResolutionY < 1024)
		{
			scoreStyle.fontSize = 90;
			multiplierStyle.fontSize = 45;
		}
		else if ( 1024 <= myResolutionY)
		{
			scoreStyle.fontSize = 95;
			multiplierStyle.fontSize = 50;
		}
		else
		{
			scoreStyle.fontSize = 40;
			multiplierStyle.fontSize = 15;

		}
	}
	/// <summary>
	/// Runs on each GUI event from OnGUI, using the x that Update last computed. On 480x800 the
	/// panel is 137.1 by 96 at y 133. The star is 80 square at x+43.8, y 141, and the 96 by 48
	/// number label is centred over it at x+35.8, y 157.
	/// </summary>
	public virtual void MultiplierSlider()
	{
		buttomMultPlaneYPos = Screen.height/6;
		GUI.Label(new Rect(buttomMultPlaneXPos, buttomMultPlaneYPos, buttomMultPlaneWidth, buttomMultPlaneHeight), string.Empty, buttomMultPlaneStyle);
		
		Rect multiplierStarSourceRect = new Rect(102, 119, 62, 62);
		// The star is cut from the sheet on the first GUI event and kept for the later ones.
		if(multiplierTexture == null)
		{
			multiplierTexture = CreateMenuTexture(sourceTex, multiplierStarSourceRect);
		}
		int multiplier = ScoreSistem.multiplier;
		float starMultWigth = Screen.width/6;
		float starMultHeight = Screen.width/6;
		float starMultXPos = buttomMultPlaneXPos + buttomMultPlaneWidth - starMultWigth - starMultWigth/6;
		float starMultYPos = buttomMultPlaneYPos + buttomMultPlaneHeight/2 - (starMultHeight)/2;
		GUI.Label(new Rect(starMultXPos, starMultYPos, starMultWigth, starMultHeight), multiplierTexture, multiplierStyle);
		float numberMultWidth = Screen.width/5;
		float numberMultHeight = Screen.width/10;
		float numberMultXPos = starMultXPos + starMultWigth/2 - (numberMultWidth)/2;
		float numberMultYPos = starMultYPos + starMultHeight/2 - (numberMultHeight)/2;
		GUI.Label(new Rect(numberMultXPos, numberMultYPos, numberMultWidth, numberMultHeight), "x" + multiplier, multiplierStyle);
	}
	
	public virtual void Update()
	{
		SlideBackAndSoundBtn();
		if(ScoreSistem.startMultiplShowing && ScoreSistem.multiplier == 2)
		{
			if(getStartTime)
			{
				startTime = Time.time;
				getStartTime = false;
			}
			// Moves 2 world units per second. With markers 4 units apart, the fraction reaches 1
			// after 2 s, and Lerp clamps it so the marker rests at the finish.
			float distCovered = (Time.time - startTime)*2;
			float fracJourney = distCovered / sliderFantomJourneyLength;
			
			sliderFantomForMultiplier.transform.position = Vector3.Lerp(startPosFantomForMult.transform.position, finishPosFantomForMult.transform.position, fracJourney);
		}
		else if(!ScoreSistem.startMultiplShowing && !ImpulseAndAngleController.isItFirstShoot || GameOverScript.gameOver)
		{
			// Runs after the first shot while the display is off, or on game over; it brings the
			// marker back from the finish using a new start time.
			if(!getStartTime)
			{
				startTime = Time.time;
				getStartTime = true;
			}
			float distCovered = (Time.time - startTime)*2;
			float fracJourney = distCovered / sliderFantomJourneyLength;
			
			sliderFantomForMultiplier.transform.position = Vector3.Lerp(finishPosFantomForMult.transform.position, startPosFantomForMult.transform.position,  fracJourney);
		}

		Vector3 buttomMultPlane = Camera.main.WorldToScreenPoint(sliderFantomForMultiplier.transform.position);
		buttomMultPlaneXPos = buttomMultPlane.x;
		
		if(GameOverScript.gameOver)
		{
			relBtn.enabled = false;
			pauseBtn.enabled = false;
		}
		else if(!GameOverScript.gameOver)
		{
			relBtn.enabled = !IsBtnPress.isPauseOn;
			pauseBtn.enabled = true;
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = scoreSkin;
		
		// The score sits in a centred quarter-width label near the top, since GUI y counts
		// downward, and is hidden once the game is over.
		if(!GameOverScript.gameOver)
		GUI.Label(new Rect(Screen.width/2 - Screen.width/8, Screen.height/60, Screen.width/4, Screen.width/8), CanDestroyTrigger.hitedCansCount.ToString(), scoreStyle);
		
		MultiplierSlider();

	}
}
