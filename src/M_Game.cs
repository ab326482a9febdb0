/*
 * Runs the level loop of a can-shooting scene. Each frame Update calls StartNextLevel, which
 * watches the static cansInLevel count. When that count reaches zero and the StartNextLevel player
 * preference is 1, it moves currentLevel on, removes the old ball and shadows, and has
 * CansInstantiate build the next layout. CansInstantiate wraps currentLevel back to 1 past
 * numberOfLevels and dispatches to one of 35 LevelNN methods. A level method that builds a layout
 * spawns cans, boxes and props, sets cansInLevel to its can total, adjusts lights and signs, and
 * sets startInstBall so the same frame spawns a ball. The counters and ball flag are static and
 * used alongside ImpulseAndAngleController, CanDestroyTrigger, ScoreSistem, GameOverScript and
 * CanMovingDef.
 */
using UnityEngine;

[System.Serializable]
public class M_Game : MonoBehaviour {

	[System.NonSerialized]
	public static int numberOfLevels;
	
	[System.NonSerialized]
	public static int currentLevel;
    int numOfRendomLvl;
    [System.NonSerialized]
    public static bool thereIsBall = false;
    /// <summary>
    /// Can prefabs cloned by the level methods. Every clone of redCan, greenCan or blueCan adds one
    /// to the cansInLevel value its method sets. For example, Level04's shared layout clones four
    /// blue cans and one green can and sets 5.
    /// </summary>
    public GameObject redCan, redCanSpecial, greenCan, blueCan;
    /// <summary>
    /// Wooden box prefabs placed under, beside or across cans. None of them adds to cansInLevel, so
    /// Level10's two boxes and two cans give a count of 2.
    /// </summary>
    public GameObject woodBox1, woodBox2, woodBox3;
    /// <summary>
    /// Light whose colour Level15, 16, 19, 21, 22, 25 to 27, 30 and 32 to 35 set to one fixed
    /// value. No method here assigns it any other colour, so the levels after those keep the value.
    /// </summary>
    public GameObject spotLight1;

    /// <summary>
    /// Directional light switched between the two rotation and colour pairs below.
    /// </summary>
    public GameObject dirLight;
    /// <summary>
    /// Euler angles for dirLight. The first is restored by Level01 outside TinShotClassic; the
    /// second is applied by Level09 outside TinShotClassic and again by Level22.
    /// </summary>
    Vector3 dirLightRot1 = new Vector3 (1.688891f, 351.2489f, 11.71217f), dirLightRot2 = new Vector3 (6.128874f, 328.5043f, 10.1399f);
    /// <summary>
    /// Colours paired with the rotations above. Each level that touches dirLight sets colour and
    /// rotation together, so a pair never ends up mixed.
    /// </summary>
    Color dirLightColor1 = new Color (1f, 1f, 1f, 1f), dirLightColor2 = new Color (0.451f, 0.4353f, 0.8471f, 1f);

    /// <summary>
    /// Signs toggled by every level method that builds a layout. Where signArrow is shown it is
    /// also moved: to one fixed spot in all levels but the shared Level09, which uses another.
    /// Where it is hidden, its position is left as it was.
    /// </summary>
    public GameObject signDanger, signArrow;

    /// <summary>
    /// Pendulum prefabs, cloned at the prefab's own saved position with no rotation. mayatnik adds
    /// nothing to cansInLevel. mayatnikWithCan adds one: Level25 places six loose cans plus this
    /// pendulum and sets 7.
    /// </summary>
    public GameObject mayatnik, mayatnikWithCan;
    /// <summary>
    /// Plane prefabs placed at z = 0 in Level26, 29, 30, 31, 32 and 34. They never add to
    /// cansInLevel.
    /// </summary>
    public GameObject plane1, plane2;
    /// <summary>
    /// Mechanism prefabs cloned far back (z from about 156 to 163) and turned 180 degrees about y.
    /// Each adds one to cansInLevel: Level30 places four loose cans and one mechanism1RedCan and
    /// sets 5.
    /// </summary>
    public GameObject mechanism1RedCan, mechanism1GreenCanRight;

    [System.NonSerialized]
	public static int cansInLevel;

	/// <summary>
	/// Activated on every frame where cansInLevel is 0, including frames where the StartNextLevel
	/// preference is not 1 and the loop is waiting. This class never deactivates it.
	/// </summary>
	public GameObject blackScrGameOver;

	/// <summary>
	/// startInstBall is set by a level method once its layout exists. It lets the build step in
	/// StartNextLevel spawn one ball and is then cleared. startAddcountOfShootings allows one extra
	/// shot per cleared level in the two game scenes; a level method that builds a layout re-arms
	/// it.
	/// </summary>
	bool startInstBall, startAddcountOfShootings = true;

	/// <summary>
	/// Heights used as the y coordinate of stacked can rows. Neighbouring rows differ by about 3.56
	/// to 3.57 units: y2Floor - y1Floor = 6.117754 - 2.54419 ≈ 3.5736, and y4Floor - y3Floor ≈
	/// 3.5613.
	/// </summary>
	float y1Floor = 2.54419f, y2Floor = 6.117754f, y3Floor = 9.687139f, y4Floor = 13.248465f, y5Floor = 16.809792f;

    [System.NonSerialized]
    public static bool startNextLevel = true;

	/// <summary>
	/// Chooses numberOfLevels from the loaded scene's name. TinShot2 and the three menu scenes
	/// share one rule, so GameOverMenuClassic also gets 25 or 35. Any other scene name leaves the
	/// static value from before untouched. The print calls only log the choice.
	/// </summary>
	public void Start () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
			// Only the key's existence is checked, not the value stored under it.
			if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
				numberOfLevels = 35;					
				print ("numberOfLevels = 35");
			} else {
				numberOfLevels = 25;					
				print ("numberOfLevels = 25");
			}
		} else if (Application.loadedLevelName == "TinShotClassic") {
			// 13 matches Level01 to Level13, the only level methods with a TinShotClassic branch,
			// so the classic game cycles through those layouts alone.
			numberOfLevels = 13;					
			print ("numberOfLevels = 13");
		}
	}


	/// <summary>
	/// Level state machine polled every frame by Update. The first phase checks for a cleared level
	/// and, if the StartNextLevel preference allows it, moves currentLevel on and flags a rebuild.
	/// The second phase either runs the flagged rebuild (old ball and shadows removed, new layout,
	/// new ball) or, during play, spawns a replacement ball when none is out. Both phases can run
	/// in one frame, so a clear and the next level's build happen together.
	/// </summary>
	public void StartNextLevel () {
		// Exactly zero cans marks the level as cleared, and this check repeats on every frame the
		// count stays 0. The rebuild in the same frame sets a new count, which stops currentLevel
		// rising again next frame. A level method that builds nothing leaves the count at 0, so
		// the next frame advances once more.
		if (cansInLevel == 0) {
			// In the three menu scenes a clear advances the level without touching the shot count.
			if (Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {				
				blackScrGameOver.SetActive (true);		
				// PlayerPrefs.GetInt returns 0 for a missing key. So without a stored 1 the level
				// stays put, and the screen activated above stays on.
				if (PlayerPrefs.GetInt ("StartNextLevel") == 1) {
					// currentLevel may pass numberOfLevels here; CansInstantiate wraps it back to
					// 1 in the build step that follows in this same frame.
					currentLevel++;
					startNextLevel = true;
					ScoreSistem.countOfShootChoisesInLevel = 0;						
				}
			} else if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "TinShotClassic") {
				blackScrGameOver.SetActive (true);		
				if (PlayerPrefs.GetInt ("StartNextLevel") == 1) {
					// The flag limits the bonus to one per cleared level. With 2 shots left at a
					// clear, countOfShootings becomes 3 and the flag drops to false until a level
					// method re-arms it.
					if (startAddcountOfShootings) {
						ImpulseAndAngleController.countOfShootings ++;
						startAddcountOfShootings = false;
					}
					currentLevel++;
					startNextLevel = true;
					ScoreSistem.countOfShootChoisesInLevel = 0;	
				}
			}
		}


		// Build step: runs when a rebuild is flagged and the preference still allows it. With
		// startNextLevel true but the preference not 1, neither this branch nor the idle one runs,
		// and the frame does nothing more.
		if (startNextLevel && PlayerPrefs.GetInt ("StartNextLevel") == 1) {
			// Only one ball is removed: the first object tagged Ball that FindWithTag returns.
			GameObject ball = GameObject.FindWithTag ("Ball");
			Destroy (ball);
            
            // Every object tagged Shadow is destroyed, one per loop pass.
            GameObject[] shadow = GameObject.FindGameObjectsWithTag ("Shadow");
            for (int i = 0; i < shadow.Length; i++)
                Destroy(shadow[i]);

			// The layout has to be built before the ball checks below, because the level method is
			// what sets startInstBall to true. If no layout is built, startInstBall keeps the
			// false it had after the last spawn, and no ball appears.
			CansInstantiate ();
            // With shots in reserve a normal ball is spawned. At zero or below, the last ball is
            // spawned instead.
            if (startInstBall && ImpulseAndAngleController.countOfShootings > 0)
            {
                CanDestroyTrigger.BallInstantiate ();
				thereIsBall = true;
				// Clearing it means a later rebuild spawns a ball only after a new level method
				// sets it again.
				startInstBall = false;
			} else if (startInstBall && ImpulseAndAngleController.countOfShootings <= 0)
				{
                // At level start the last ball is spawned without waiting on
                // CanMovingDef.isMovinCans, unlike the idle branch below.
                CanDestroyTrigger.LastBallInstantiate ();
                thereIsBall = true;
                startInstBall = false;
			}
            ImpulseAndAngleController.startShootTime = 1f;
			// Ends the rebuild, so the following frames fall through to the idle branch.
			startNextLevel = false;
		} else if (!startNextLevel && !GameOverScript.gameOver && !thereIsBall) {
			if (ImpulseAndAngleController.countOfShootings > 0) {
                CanDestroyTrigger.BallInstantiate();
                thereIsBall = true;
			} else if (ImpulseAndAngleController.countOfShootings <= 0 && !CanMovingDef.isMovinCans) {
                print ("LAST BALL INST!!!");
                CanDestroyTrigger.LastBallInstantiate();
                thereIsBall = true;
			}
		}
}

	/// <summary>
	/// Lowers the shared can count by one per call. When it reaches exactly 0, the next Update's
	/// StartNextLevel treats the level as cleared. Being static, it can be called without an M_Game
	/// instance.
	/// </summary>
	public static void CanSubtracter () {

			cansInLevel -= 1;

	}

	
	

	/// <summary>
	/// Builds the layout for currentLevel. A value above numberOfLevels first becomes 1: with 25
	/// levels, clearing Level25 raises currentLevel to 26, and this call builds Level01. Values 1
	/// to 35 each call the matching LevelNN. Any other value, such as 0, matches no branch and
	/// builds nothing.
	/// </summary>
	public void CansInstantiate () {
		if (currentLevel > numberOfLevels) {
			currentLevel = 1;
		}
		// If the called method builds nothing, cansInLevel stays 0 and the next frame advances
		// currentLevel again. That happens when Level01 to Level13 run in a scene they don't
		// handle, or Level26 to Level35 run without the unlock key.
		if (currentLevel == 1)	{
			Level01 ();
		} else if (currentLevel == 2) {
			Level02 ();
		} else if (currentLevel == 3) {
			Level03 ();
		} else if (currentLevel == 4) {
			Level04 ();
		} else if (currentLevel == 5) {
			Level05 ();
		} else if (currentLevel == 6) {
			Level06 ();
		} else if (currentLevel == 7) {
			Level07 ();
		} else if (currentLevel == 8) {
			Level08 ();
		} else if (currentLevel == 9) {
			Level09 ();
		} else if (currentLevel == 10) {
			Level10 ();
		} else if (currentLevel == 11) {
			Level11 ();
		} else if (currentLevel == 12) {
			Level12 ();
		} else if (currentLevel == 13) {
			Level13 ();
		} else if (currentLevel == 14) {
			Level14 ();
		} else if (currentLevel == 15) {
			Level15 ();
		} else if (currentLevel == 16) {
			Level16 ();
		} else if (currentLevel == 17) {
			Level17 ();
		} else if (currentLevel == 18) {
			Level18 ();
		} else if (currentLevel == 19) {
			Level19 ();
		} else if (currentLevel == 20) {
			Level20 ();
		} else if (currentLevel == 21) {
			Level21 ();
		} else if (currentLevel == 22) {
			Level22 ();
		} else if (currentLevel == 23) {
			Level23 ();
		} else if (currentLevel == 24) {
			Level24 ();
		} else if (currentLevel == 25) {
			Level25 ();
		} else if (currentLevel == 26) {
			Level26 ();
		} else if (currentLevel == 27) {
			Level27 ();
		} else if (currentLevel == 28) {
			Level28 ();
		} else if (currentLevel == 29) {
			Level29 ();
		} else if (currentLevel == 30) {
			Level30 ();
		} else if (currentLevel == 31) {
			Level31 ();
		} else if (currentLevel == 32) {
			Level32 ();
		} else if (currentLevel == 33) {
			Level33 ();
		} else if (currentLevel == 34) {
			Level34 ();
		} else if (currentLevel == 35) {
			Level35 ();
		}		
	}	


	/// <summary>
	/// Each LevelNN that builds does the same steps in order: re-arm the shot bonus, clear
	/// CanDestroyTrigger.lastBallDestroyed, clone props and cans, set cansInLevel to the can total,
	/// set the signs, and set startInstBall last. Level01 to Level13 choose their layout by scene.
	/// TinShot2 and the menu scenes share one layout, TinShotClassic has its own, and any other
	/// scene builds nothing.
	/// </summary>
	public void Level01 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		// Level 1 brings back the first light set, which a wrap from the last level would not.
		dirLight.GetComponent<Light>().color = dirLightColor1;
		dirLight.transform.rotation = Quaternion.Euler (dirLightRot1);
		CanDestroyTrigger.lastBallDestroyed = false;
		// Two cans side by side on row 1 and one centred on row 2: 3 in total.
		Instantiate (blueCan, new Vector3(-1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0, y2Floor, 65), Quaternion.identity);
		cansInLevel = 3;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		// The arrow spot shared by nearly every level.
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0.5f, y2Floor, 65), Quaternion.identity);
		cansInLevel = 2;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
    }

	/// <summary>
	/// Shared layout: a 1-2-1 diamond of four blue cans over rows 1 to 3. The classic layout is the
	/// shared triangle of three from Level01.
	/// </summary>
	public void Level02 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0, y3Floor, 65), Quaternion.identity);
		cansInLevel = 4;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0, y2Floor, 65), Quaternion.identity);
		cansInLevel = 3;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: six blue cans in pairs on rows 1 to 3, with the middle pair drawn in to
	/// ±1.25. The classic layout repeats Level02's shared diamond of four.
	/// </summary>
	public void Level03 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-2f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.25f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.25f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-2f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2f, y3Floor, 65), Quaternion.identity);
		cansInLevel = 6;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
            startAddcountOfShootings = true;
            CanDestroyTrigger.lastBallDestroyed = false;
            Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(0, y3Floor, 65), Quaternion.identity);
			cansInLevel = 4;
			signDanger.SetActive (false);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: three cans on row 1 at x = -3, 0 and 3, the left one green, with a pair
	/// above: 5. The classic layout is Level03's shared six with the outer pairs at ±2.25.
	/// </summary>
	public void Level04 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(-3f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
		cansInLevel = 5;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-2.25f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2.25f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-2.25f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2.25f, y3Floor, 65), Quaternion.identity);
		cansInLevel = 6;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: three blue cans on the bottom, a red can at left on row 2 and a green at
	/// right on row 2. The classic layout is a four-row pyramid of ten with the red can in the
	/// middle of row 2.
	/// </summary>
	public void Level05 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (redCan, new Vector3(-3.5f, y2Floor, 65), Quaternion.identity);
		// i runs -1, 0, 1, so x = 3*i gives -3, 0 and 3. That puts three blue cans at the fixed
		// height 2.540988, just under y1Floor.
		for (int i = -1; i < 2; i ++) {
			Instantiate (blueCan, new Vector3(3*i, 2.540988f, 65), Quaternion.identity);
		}
		Instantiate (greenCan, new Vector3(2.5f, y2Floor, 65), Quaternion.identity);
		cansInLevel = 5;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(0, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0, y4Floor, 65), Quaternion.identity);
		// Rows of 4 + 3 + 2 + 1 give 10.
		cansInLevel = 10;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: eight cans in three uneven rows, with one green at (4, y1Floor). The classic
	/// layout has ten cans over four rows, with one red at (2, y1Floor).
	/// </summary>
	public void Level06 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.9f, y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(4, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-0.75f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.15f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3.25f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.9f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4, y3Floor, 65), Quaternion.identity);
		// 3 + 3 + 2 = 8 cans.
		cansInLevel = 8;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-2f, y1Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(2f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-6f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(6f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-2.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-5.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-6f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-2f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-5.5f, y4Floor, 65), Quaternion.identity);
		// 4 + 3 + 2 + 1 = 10 cans.
		cansInLevel = 10;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: two cans on row 1, then one can on each of rows 2 to 4 with red on row 3, and
	/// the arrow hidden. The classic layout is a 7-5-3-1 pyramid of sixteen, with red in the middle
	/// of the bottom row.
	/// </summary>
	public void Level07 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-1.75f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.8f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-2.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(-2.75f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.75f, y4Floor, 65), Quaternion.identity);
		cansInLevel = 5;
		signDanger.SetActive (true);
		signArrow.SetActive (false);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-9f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-6f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3f, y1Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(0f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(6, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(9, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-6f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(6, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y4Floor, 65), Quaternion.identity);
		// 7 + 5 + 3 + 1 = 16 cans.
		cansInLevel = 16;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: a 4-3-2 stack of nine with two red cans and one green. The classic layout
	/// places thirteen cans as 5-4-2-2 over four rows, with red in the middle of the bottom row.
	/// </summary>
	public void Level08 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (redCan, new Vector3(-1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(0f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3f, y2Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(3f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y3Floor, 65), Quaternion.identity);
		cansInLevel = 9;
		signDanger.SetActive (true);
		signArrow.SetActive (false);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-8, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4f, y1Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(0f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(8, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-6f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-2f, y2Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(2f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(6f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4f, y4Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4, y4Floor, 65), Quaternion.identity);
		// 5 + 4 + 2 + 2 = 13 cans.
		cansInLevel = 13;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// The shared layout adds a red can that starts lying on its side far right with a push to the
	/// left. It sits beside a six-can pyramid and a woodBox3 prop. The classic layout has seven
	/// cans in two side columns plus one in the middle of row 1.
	/// </summary>
	public void Level09 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		// Switches the directional light to the second colour and angle. Level01 restores the
		// first set.
		dirLight.GetComponent<Light>().color = dirLightColor2;
		dirLight.transform.rotation = Quaternion.Euler (dirLightRot2);
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y3Floor, 65), Quaternion.identity);
		// The can is laid on its side far to the right.
		GameObject rollingRedCan = (GameObject)Instantiate (redCan, new Vector3(15.22f, 3.75f, 60.426f), Quaternion.Euler (new Vector3(90, 0, 0)));
		// woodBox3 appears only here and adds nothing to the count. The count is the six pyramid
		// cans plus the pushed red can: 7.
		Instantiate (woodBox3, new Vector3(-2.16847f, -0.5237f, 60.6174f), Quaternion.Euler (new Vector3(276.725f, 270, 180)));
		// A one-off impulse of 0.1 along negative x, applied at the can's own position.
		rollingRedCan.rigidbody.AddForceAtPosition (new Vector3 (-0.1f, 0f, 0f), rollingRedCan.transform.position, ForceMode.Impulse);
		cansInLevel = 7;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		// Only this level places the arrow at a different spot from the shared one.
		signArrow.transform.position = new Vector3 (0f, -1.9f, 58.98f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-8f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(8, y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(-7.3f, y2Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(7.3f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-8f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(8, y3Floor, 65), Quaternion.identity);
		// Blue at -8, 0 and 8 on row 1, green at ±7.3 on row 2, and blue at ±8 on row 3: 7.
		cansInLevel = 7;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: two boxes, the lower one turned about y and the upper one laid on its side,
	/// with a green and a blue can on top. The classic layout is an eight-can pile on the left plus
	/// one blue can alone at x = 4.
	/// </summary>
	public void Level10 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		
		CanDestroyTrigger.lastBallDestroyed = false;
		GameObject woodBox2Spec3 = (GameObject)Instantiate (woodBox2, new Vector3(0f, 4.3505f, 65), Quaternion.Euler (new Vector3(0, -71.70544f, 0)));
		// BoxCollider.size returns a Vector3, which is a struct. The copy has to be changed and
		// then written back; assigning size.x straight through the property would not compile.
		Vector3 colliderSize = woodBox2Spec3.GetComponent<BoxCollider>().size;
		// Only the lower box's collider is widened, to 2 along its local x. The box's scale is not
		// changed.
		colliderSize.x = 2f;
		woodBox2Spec3.GetComponent<BoxCollider>().size = colliderSize;
		Instantiate (woodBox2, new Vector3(0f, 8.28f, 65), Quaternion.Euler (new Vector3(-0.3852844f, 13.58284f, 91.59428f)));
		Instantiate (greenCan, new Vector3(-2.5f, 10.43907f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2.5f, 10.43907f, 65), Quaternion.identity);
		// Boxes are not counted, so the two cans give 2.
		cansInLevel = 2;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-4.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-5.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(-3, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-0.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.5f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3, y4Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4f, y1Floor, 65), Quaternion.identity);
		// Eight cans on the left plus the one at x = 4: 9.
		cansInLevel = 9;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: two woodBox1 supports under a stretched woodBox2 plank, with red and two blue
	/// cans on the plank. The classic layout is nine cans over four rows, with green at both ends
	/// of row 2.
	/// </summary>
	public void Level11 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (woodBox1, new Vector3(-3.21f, 2.53715f, 65), Quaternion.Euler (new Vector3(0, 193.48f, 0)));
		Instantiate (woodBox1, new Vector3(1.27f, 2.53715f, 65), Quaternion.Euler (new Vector3(0, -27.95f, 0)));
		GameObject woodBox2Spec3 = (GameObject)Instantiate (woodBox2, new Vector3(-0.8218173f, 4.691276f, 65.09349f), Quaternion.Euler (new Vector3(0, 6.49f, -90)));
		// Stretches this box to 9.03 along y and keeps the other axes. Level12, 24 and 25 reuse
		// this exact scale.
		woodBox2Spec3.transform.localScale = new Vector3 (0.7124999f, 9.03f, 2.520283f);
		Instantiate (redCan, new Vector3(-4.914038f, 6.842234f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.094303f, 6.842234f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3.117729f, 6.842234f, 65), Quaternion.identity);
		// Three cans on the plank at y 6.842234. The three boxes are not counted.
		cansInLevel = 3;
		signDanger.SetActive (true);
		signArrow.SetActive (false);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-4f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4f, y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(-4.75f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(4.75f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y4Floor, 65), Quaternion.identity);
		// 3 + 4 + 1 + 1 = 9 cans.
		cansInLevel = 9;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: a turned box, a stretched plank above it, three low blue cans on the right,
	/// and three cans on the plank with red in the middle. The classic layout is three cans on row
	/// 1 and a blue and red pair above.
	/// </summary>
	public void Level12 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (woodBox2, new Vector3(-2.85f, 4.350522f, 65), Quaternion.Euler (new Vector3(0, -71.70544f, 0)));
		GameObject woodBox2Spec3 = (GameObject)Instantiate (woodBox2, new Vector3(0f, 8.28f, 65), Quaternion.Euler (new Vector3(0, 193.48f, 270)));
		woodBox2Spec3.transform.localScale = new Vector3 (0.7124999f, 9.03f, 2.520283f);
		Instantiate (blueCan, new Vector3(4.206186f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2.806347f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(7.124159f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3.404203f, 10.42807f, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(-0.2199454f, 10.42807f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3.184606f, 10.42807f, 65), Quaternion.identity);
		// Three low cans plus three on the plank: 6.
		cansInLevel = 6;
		signDanger.SetActive (true);
		signArrow.SetActive (false);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-4f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-2f, y2Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(2f, y2Floor, 65), Quaternion.identity);
		// 3 + 2 = 5 cans.
		cansInLevel = 5;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// Shared layout: three cans spread wide on row 1, with green at ±6. The classic layout is a
	/// four-high column with red on top; it is the last classic level, after which the wrap returns
	/// to Level01.
	/// </summary>
	public void Level13 () {
		if (Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "GameOverMenu" || Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "GameOverMenuClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (greenCan, new Vector3(-6f, y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(6f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
		cansInLevel = 3;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		} else if (Application.loadedLevelName == "TinShotClassic") {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(0.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-0.5f, y3Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(0, y4Floor, 65), Quaternion.identity);
		cansInLevel = 4;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
		}
	}

	/// <summary>
	/// From Level14 on there is no scene check, so the layout is built in any scene that dispatches
	/// here. TinShotClassic never reaches it, because its numberOfLevels is 13. This level places
	/// eight boxes and three cans.
	/// </summary>
	public void Level14 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-7.459545f, y1Floor, 65), Quaternion.identity);
		Instantiate (woodBox1, new Vector3(-3.21f, 2.53715f, 65), Quaternion.Euler (new Vector3(0, 193.48f, 0)));
		Instantiate (woodBox1, new Vector3(1.27f, 2.53715f, 65), Quaternion.Euler (new Vector3(0, 332.05f, 0)));
		Instantiate (woodBox1, new Vector3(7.897161f, 2.53715f, 65.48775f), Quaternion.Euler (new Vector3(0, 22.01f, 0)));
		Instantiate (woodBox2, new Vector3(-2.4f, 4.7197f, 64.56f), Quaternion.Euler (new Vector3(0, 18.7f, 90)));
		Instantiate (woodBox2, new Vector3(5.043154f, 4.7197f, 65.24628f), Quaternion.Euler (new Vector3(0, -14.45f, 90)));
		Instantiate (greenCan, new Vector3(-2.78395f, 6.883583f, 65), Quaternion.identity);
		Instantiate (woodBox1, new Vector3(0.2762764f, 6.884241f, 64.35558f), Quaternion.Euler (new Vector3(0, 14.27f, 0)));
		Instantiate (woodBox1, new Vector3(6.4f, 6.884241f, 65.48775f), Quaternion.Euler (new Vector3(0, 14.27f, 0)));
		Instantiate (woodBox2, new Vector3(3.04f, 9.04f, 65.24628f), Quaternion.Euler (new Vector3(0, -21.41f, 90)));
		Instantiate (greenCan, new Vector3(3.184606f, 11.19762f, 65), Quaternion.identity);
		// Only the blue can and the two green ones count: 3.
		cansInLevel = 3;
		signDanger.SetActive (false);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// A three-can triangle with red on top. In level order this is the first method to set
	/// spotLight1's colour.
	/// </summary>
	public void Level15 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y1Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(0, y2Floor, 65), Quaternion.identity);
		cansInLevel = 3;
		spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive (true);
		signArrow.SetActive (false);
		startInstBall = true;
	}

	/// <summary>
	/// A 1-2-1 diamond of four with red on row 2, plus a pendulum that carries no can, so the count
	/// stays 4.
	/// </summary>
	public void Level16 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0 , y1Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f , y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0 , y3Floor, 65), Quaternion.identity);
		cansInLevel = 4;
		spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
		Instantiate (mayatnik, mayatnik.transform.position, Quaternion.identity);
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Five cans in a 3-2 stack plus a green can alone far left at x = -7: 6.
	/// </summary>
	public void Level17 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(1.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(-7, y1Floor, 65), Quaternion.identity);
		cansInLevel = 6;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// One blue can at left and two from the loop on row 1, three on row 2, red and blue on row 3,
	/// and one on row 4.
	/// </summary>
	public void Level18 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-4.5f, y1Floor, 65), Quaternion.identity);
		// i = 0 and 1 give x = 0 and 3: two blue cans on row 1.
		for (int i = 0; i < 2; i ++) {
			Instantiate (blueCan, new Vector3(3*i, y1Floor, 65), Quaternion.identity);
		}
		Instantiate (blueCan, new Vector3(3.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-0.5f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-5f, y2Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(0f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3f, y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f, y4Floor, 65), Quaternion.identity);

		// 3 + 3 + 2 + 1 = 9 cans.
		cansInLevel = 9;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Same positions as the shared Level06. Red replaces the green at (4, y1Floor) and the blue at
	/// (-4.9, y3Floor): 8.
	/// </summary>
	public void Level19 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0f , y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.9f , y1Floor, 65), Quaternion.identity);
		Instantiate (redCan, new Vector3(4 , y1Floor, 65), Quaternion.identity);

		Instantiate (blueCan, new Vector3(-0.75f , y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.15f , y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3.25f , y2Floor, 65), Quaternion.identity);

		Instantiate (redCan, new Vector3(-4.9f , y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4 , y3Floor, 65), Quaternion.identity);

		cansInLevel = 8;
		spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Three cans on row 1, with a green far right at x = 5, then one can on each of rows 2 to 4:
	/// 6.
	/// </summary>
	public void Level20 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(-1.75f , y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.25f , y1Floor, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(5f , y1Floor, 65), Quaternion.identity);

		Instantiate (greenCan, new Vector3(-0.25f , y2Floor, 65), Quaternion.identity);

		Instantiate (redCan, new Vector3(-0.75f , y3Floor, 65), Quaternion.identity);

		Instantiate (blueCan, new Vector3(-0.25f , y4Floor, 65), Quaternion.identity);

		cansInLevel = 6;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Same 4-3-2-1 positions as the classic Level05 pyramid, with red at (-1.5, y1Floor) and at
	/// the top: 10.
	/// </summary>
	public void Level21 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (redCan, new Vector3(-1.5f , y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f , y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-4.5f , y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(4.5f , y1Floor, 65), Quaternion.identity);

		Instantiate (blueCan, new Vector3(0 , y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3 , y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3 , y2Floor, 65), Quaternion.identity);

		Instantiate (blueCan, new Vector3(-1.5f , y3Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f , y3Floor, 65), Quaternion.identity);

		Instantiate (redCan, new Vector3(0 , y4Floor, 65), Quaternion.identity);

		cansInLevel = 10;
		spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Sets the second dirLight pair again, so this level gets it whatever light state the levels
	/// before left. The cans form a six-can pyramid.
	/// </summary>
	public void Level22 () {
		startAddcountOfShootings = true;
		dirLight.GetComponent<Light>().color = dirLightColor2;
		dirLight.transform.rotation = Quaternion.Euler (dirLightRot2);
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (blueCan, new Vector3(0f , y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3f , y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3f , y1Floor, 65), Quaternion.identity);

		Instantiate (blueCan, new Vector3(-1.5f , y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(1.5f , y2Floor, 65), Quaternion.identity);
		
		Instantiate (blueCan, new Vector3(0 , y3Floor, 65), Quaternion.identity);

		// The pendulum prefab holds one can, which is included in the count of 7, six stacked plus one.
		Instantiate (mayatnikWithCan, mayatnikWithCan.transform.position, Quaternion.identity);

		cansInLevel = 7;
		spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Level10's two boxes plus a third one higher up. A green and a blue sit on the middle plank,
	/// a blue on the top plank, and one blue on the floor at left: 4.
	/// </summary>
	public void Level23 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (woodBox2, new Vector3(0f, 4.3505f, 65), Quaternion.Euler (new Vector3(0, -71.70544f, 0)));
		Instantiate (woodBox2, new Vector3(0, 8.28f, 65), Quaternion.Euler (new Vector3(-0.3852844f, 13.58284f, 91.59428f)));
		Instantiate (woodBox2, new Vector3(-0.0218812f, 12.57559f, 65), Quaternion.Euler (new Vector3(0.07581981f, 13.63602f, 90.02759f)));
		Instantiate (greenCan, new Vector3(-2.5f, 10.43907f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2.5f, 10.43907f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(0, 14.7505f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3.690531f, y1Floor, 65), Quaternion.identity);

		cansInLevel = 4;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Level11's plank and three-can arrangement, with its right-hand woodBox1 support replaced by
	/// a blue can at x = 1.27: 4 cans.
	/// </summary>
	public void Level24 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (woodBox1, new Vector3(-3.21f, 2.53715f, 65), Quaternion.Euler (new Vector3(0, 193.48f, 0)));
		Instantiate (blueCan, new Vector3(1.27f, y1Floor, 65), Quaternion.identity);
		GameObject woodBox2Spec3 = (GameObject)Instantiate (woodBox2, new Vector3(-0.8218173f, 4.691276f, 65.09349f), Quaternion.Euler (new Vector3(0, 6.49f, -90)));
		woodBox2Spec3.transform.localScale = new Vector3 (0.7124999f, 9.03f, 2.520283f);
		Instantiate (redCan, new Vector3(-4.914038f, 6.842234f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-1.094303f, 6.842234f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3.117729f, 6.842234f, 65), Quaternion.identity);
		cansInLevel = 4;
		signDanger.SetActive (true);
		signArrow.SetActive (true);
		signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
		startInstBall = true;
	}

	/// <summary>
	/// Level12's boxes and six cans, with the top middle can green instead of red, one low can
	/// moved to x = 3.8, and a pendulum carrying a can: 7.
	/// </summary>
	public void Level25 () {
		startAddcountOfShootings = true;
		CanDestroyTrigger.lastBallDestroyed = false;
		Instantiate (woodBox2, new Vector3(-2.85f, 4.350522f, 65), Quaternion.Euler (new Vector3(0, -71.70544f, 0)));
		GameObject woodBox2Spec3 = (GameObject)Instantiate (woodBox2, new Vector3(0, 8.28f, 65), Quaternion.Euler (new Vector3(0, 193.48f, 270)));
		woodBox2Spec3.transform.localScale = new Vector3 (0.7124999f, 9.03f, 2.520283f);
		Instantiate (blueCan, new Vector3(3.8f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(2.806347f, y2Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(7.124159f, y1Floor, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(-3.404203f, 10.42807f, 65), Quaternion.identity);
		Instantiate (greenCan, new Vector3(-0.2199454f, 10.42807f, 65), Quaternion.identity);
		Instantiate (blueCan, new Vector3(3.184606f, 10.42807f, 65), Quaternion.identity);

		Instantiate (mayatnikWithCan, mayatnikWithCan.transform.position, Quaternion.identity);

		cansInLevel = 7;
		spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
		signDanger.SetActive (true);
		signArrow.SetActive (false);
		startInstBall = true;
	}

	/// <summary>
	/// Levels 26 to 35 build only when the UnlockNewLevels1 key exists. Without it the method
	/// spawns nothing and leaves cansInLevel and startInstBall as they were.
	/// </summary>
	public void Level26 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;
			Instantiate (plane1, new Vector3(0.57054f, -8.63f, 0), Quaternion.identity);
			Instantiate (plane2, new Vector3(14.07f, 2.13f, 0), Quaternion.identity);
			Instantiate (greenCan, new Vector3(-6.160082f, 14.11422f, 70.87614f), Quaternion.identity);	
			Instantiate (greenCan, new Vector3(5.328631f, 8.883163f, 70.87614f), Quaternion.identity);		
			Instantiate (greenCan, new Vector3(-4.5f , y1Floor, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(4.5f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(0 , y1Floor, 65), Quaternion.identity);
			// Two planes do not count. Two green cans further back at z = 70.87614 plus three cans
			// on row 1 make 5.
			cansInLevel = 5;
			spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// Two turned woodBox2 and two woodBox1 in left and right stacks, a long plank above, a
	/// three-can stack on each side, and three cans on top.
	/// </summary>
	public void Level27 () {


		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;			
			Instantiate (woodBox2, new Vector3(-8.672885f, 4.350522f, 64.79951f), Quaternion.Euler (new Vector3(0, -37.22809f, 0)));	
			Instantiate (woodBox2, new Vector3(2.195851f, 4.350522f, 64.79951f), Quaternion.Euler (new Vector3(0, 19.51711f, 0)));
			Instantiate (woodBox1, new Vector3(-8.521844f, 9.754343f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			Instantiate (woodBox1, new Vector3(2.175817f, 9.754343f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			GameObject woodBox2Spec3 = (GameObject)Instantiate (woodBox2, new Vector3(-3.030009f, 11.90879f, 64.79951f), Quaternion.Euler (new Vector3(0, 13.31439f, 90)));
			// The longest plank, scaled to 15 along y against 9.03 in Level11, 12, 24 and 25.
			woodBox2Spec3.transform.localScale = new Vector3 (0.7124999f, 15f, 2.520283f);

			Instantiate (blueCan, new Vector3(-4.951635f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-2.017092f , y1Floor, 65), Quaternion.identity);
			Instantiate (redCan, new Vector3(-3.399502f , y2Floor, 65), Quaternion.identity);

			Instantiate (blueCan, new Vector3(5.861433f , y1Floor, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(8.697757f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(7.170652f , y2Floor, 65), Quaternion.identity);

			Instantiate (blueCan, new Vector3(-7.393644f , 14.08507f, 64.8699f), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-4.350365f , 14.08507f, 64.28698f), Quaternion.identity);
			Instantiate (greenCan, new Vector3(-3.927163f , 17.67501f, 64.28698f), Quaternion.identity);
			// 3 + 3 + 3 = 9 cans.
			cansInLevel = 9;
			spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// Two boxes on the right, two blue cans far left, a green on the floor, and a red and green
	/// pair at y 10.52268: 5.
	/// </summary>
	public void Level28 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;			
			Instantiate (woodBox2, new Vector3(3.522974f, 4.350523f, 64.79951f), Quaternion.Euler (new Vector3(0, 68.2657f, 0)));	
			Instantiate (woodBox2, new Vector3(3.44488f, 8.321566f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 90)));

			Instantiate (blueCan, new Vector3(-9.292533f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-6.357989f , y1Floor, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(0.624908f , y1Floor, 65), Quaternion.identity);
			Instantiate (redCan, new Vector3(0.5980854f , 10.52268f, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(6.421148f , 10.52268f, 65), Quaternion.identity);
			cansInLevel = 5;
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// plane1 shifted to x = 15.03. Two red cans further back sit at the same x as two green floor
	/// cans, with a blue and green pair on the left: 6.
	/// </summary>
	public void Level29 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;
			Instantiate (plane1, new Vector3(15.03f, -8.63f, 0), Quaternion.identity);
			Instantiate (redCan, new Vector3(0.3014779f, 14.11422f, 70.87614f), Quaternion.identity);
			Instantiate (redCan, new Vector3(8.480617f, 14.11422f, 70.87614f), Quaternion.identity);
			Instantiate (greenCan, new Vector3(0.3014779f, y1Floor, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(8.480617f, y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-7.389748f , y1Floor, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(-4.877303f , y1Floor, 65), Quaternion.identity);
			cansInLevel = 6;
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// mechanism1RedCan counts as one can, so with two back cans and two floor cans the total is 5.
	/// </summary>
	public void Level30 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;
			Instantiate (mechanism1RedCan, new Vector3(4.97f, 0.488842f, 162.5349f), Quaternion.Euler (new Vector3(0, 180, 0)));
			Instantiate (plane1, new Vector3(-3.66f, -11.01f, 4.6f), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-8.48f, 11.71741f, 75.8764f), Quaternion.identity);
			Instantiate (blueCan, new Vector3(0.4661848f, 12.2084f, 78.38373f), Quaternion.identity);
			Instantiate (greenCan, new Vector3(-5.52f , y1Floor, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(8.10f , y1Floor, 65), Quaternion.identity);
			cansInLevel = 5;
			spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// plane2 moved in to x = 1.92, a red and green pair further back, a two-one stack on the
	/// right, and a pendulum without a can, which adds nothing: 5.
	/// </summary>
	public void Level31 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;
			Instantiate (plane2, new Vector3(1.92f, 2.13f, 0), Quaternion.identity);
			Instantiate (redCan, new Vector3(-8.39f , 8.87823f, 70.87614f), Quaternion.identity);
			Instantiate (greenCan, new Vector3(-5.527823f , 8.87823f, 70.87614f), Quaternion.identity);
			Instantiate (blueCan, new Vector3(5.028901f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(8.083794f , y1Floor, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(7.219275f , y2Floor, 65), Quaternion.identity);
			Instantiate (mayatnik, mayatnik.transform.position, Quaternion.identity);
			cansInLevel = 5;
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// mechanism1GreenCanRight at x = -12.1 adds one to the five loose cans: 6.
	/// </summary>
	public void Level32 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;
			Instantiate (mechanism1GreenCanRight, new Vector3(-12.1f, 0.488842f, 162.5349f), Quaternion.Euler (new Vector3(0, 180, 0)));
			Instantiate (plane1, new Vector3(19.6f, -13.47f, 4.6f), Quaternion.identity);
			Instantiate (redCan, new Vector3(-6.300643f, 12.32926f, 75.70958f), Quaternion.identity);
			Instantiate (blueCan, new Vector3(4.685248f, 9.231254f, 75.48179f), Quaternion.identity);
			Instantiate (redCan, new Vector3(5.028901f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(8.098178f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(6.560887f , y2Floor, 65), Quaternion.identity);
			cansInLevel = 6;
			spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// Three tiers of two scaled woodBox1 posts, each under a scaled woodBox2 plank. One blue can
	/// stands on the floor between the lowest posts and four cans sit on the planks: 5.
	/// </summary>
	public void Level33 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;	

			GameObject woodBox1Spec2 = (GameObject)Instantiate (woodBox1, new Vector3(-3.327095f, 3.245441f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			// Each clone's scale is set right after Instantiate. Only y varies: 4.924632, 4.309052
			// and 4.185937 for the posts per tier, and 7.2, then 15 for the planks.
			woodBox1Spec2.transform.localScale = new Vector3 (0.7108302f, 4.924632f, 2.507608f);
			GameObject woodBox1Spec3 = (GameObject)Instantiate (woodBox1, new Vector3(3.322443f, 3.245441f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			woodBox1Spec3.transform.localScale = new Vector3 (0.7108302f, 4.924632f, 2.507608f);
			GameObject woodBox2Spec4 = (GameObject)Instantiate (woodBox2, new Vector3(-0.02523259f, 6.06447f, 64.49089f), Quaternion.Euler (new Vector3(0, -2.13031f, 90)));
			woodBox2Spec4.transform.localScale = new Vector3 (0.7124999f, 7.2f, 2.520283f);
			GameObject woodBox1Spec4 = (GameObject)Instantiate (woodBox1, new Vector3(-3.327095f, 8.578238f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			woodBox1Spec4.transform.localScale = new Vector3 (0.7108302f, 4.309052f, 2.507608f);
			GameObject woodBox1Spec5 = (GameObject)Instantiate (woodBox1, new Vector3(3.322443f, 8.578238f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			woodBox1Spec5.transform.localScale = new Vector3 (0.7108302f, 4.309052f, 2.507608f);
			GameObject woodBox2Spec5 = (GameObject)Instantiate (woodBox2, new Vector3(0.007727329f, 11.12063f, 64.20843f), Quaternion.Euler (new Vector3(0, 1.195847f, 90)));
			woodBox2Spec5.transform.localScale = new Vector3 (0.7124999f, 15f, 2.520283f);

			GameObject woodBox1Spec6 = (GameObject)Instantiate (woodBox1, new Vector3(-5.25011f, 13.59883f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			woodBox1Spec6.transform.localScale = new Vector3 (0.7108302f, 4.185937f, 2.507608f);
			GameObject woodBox1Spec7 = (GameObject)Instantiate (woodBox1, new Vector3(5.06355f, 13.59883f, 64.79951f), Quaternion.Euler (new Vector3(0, 0, 0)));
			woodBox1Spec7.transform.localScale = new Vector3 (0.7108302f, 4.185937f, 2.507608f);
			GameObject woodBox2Spec7 = (GameObject)Instantiate (woodBox2, new Vector3(0.007726759f, 16.07625f, 64.20843f), Quaternion.Euler (new Vector3(0, 1.195847f, 90)));
			woodBox2Spec7.transform.localScale = new Vector3 (0.7124999f, 15f, 2.520283f);

			Instantiate (blueCan, new Vector3(0 , y1Floor, 65), Quaternion.identity);

			Instantiate (greenCan, new Vector3(0 , 8.231001f, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(-2.616836f , 13.27716f, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(2.268659f , 13.27716f, 65), Quaternion.identity);
			Instantiate (greenCan, new Vector3(0 , 18.22707f, 65), Quaternion.identity);

			cansInLevel = 5;
			spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// Level32's mechanism spot and right-hand three-can stack, with plane2 in place of plane1, two
	/// green cans further back, and a pendulum that adds nothing: 6.
	/// </summary>
	public void Level34 () {
		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;
			Instantiate (mechanism1GreenCanRight, new Vector3(-12.1f, 0.488842f, 162.5349f), Quaternion.Euler (new Vector3(0, 180, 0)));
			Instantiate (plane2, new Vector3(14.19194f , 2.13f, 0), Quaternion.identity);
			Instantiate (greenCan, new Vector3(-6.300643f, 12.32926f, 75.70958f), Quaternion.identity);
			Instantiate (greenCan, new Vector3(5.723131f, 8.865162f, 71.07067f), Quaternion.identity);
			Instantiate (redCan, new Vector3(5.028901f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(8.098178f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(6.560887f , y2Floor, 65), Quaternion.identity);
			Instantiate (mayatnik, mayatnik.transform.position, Quaternion.identity);
			cansInLevel = 6;
			spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// mechanism1RedCan, one green can further back, a four-can stack on the left using Level32's
	/// right-hand x values negated, and a pendulum with a can: 1 + 1 + 4 + 1 = 7.
	/// </summary>
	public void Level35 () {

		if (PlayerPrefs.HasKey ("UnlockNewLevels1")) {
			startAddcountOfShootings = true;
			CanDestroyTrigger.lastBallDestroyed = false;
			Instantiate (mechanism1RedCan, new Vector3(5.97f, 0.488842f, 156.3513f), Quaternion.Euler (new Vector3(0, 180, 0)));
			Instantiate (greenCan, new Vector3(2.723131f, 8.865162f, 70), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-5.028901f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-8.098178f , y1Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-6.560887f , y2Floor, 65), Quaternion.identity);
			Instantiate (blueCan, new Vector3(-6.560887f , y3Floor, 65), Quaternion.identity);
			Instantiate (mayatnikWithCan, mayatnikWithCan.transform.position, Quaternion.identity);
			cansInLevel = 7;
			spotLight1.GetComponent<Light>().color = new Color (0f, 0.0863f, 0.3098f, 1f);
			signDanger.SetActive (true);
			signArrow.SetActive (true);
			signArrow.transform.position = new Vector3 (0.06f, -1.58f, 63.44909f);
			startInstBall = true;
		}
	}

	/// <summary>
	/// Drives the whole level loop from this class. Building, advancing and re-spawning a ball all
	/// happen inside this per-frame call.
	/// </summary>
	public void Update () {
		StartNextLevel ();
	}
}
