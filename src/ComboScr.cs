/*
 * Turns the shared combo counter into rewards: ComboOnBallScr raises combo, BallDestrTrigger
 * zeroes it on a miss, and Update checks it every frame. When combo first reaches a value from 2
 * to 6, the old multiplier label is removed, a banner and a white flash play, a new label and
 * points are added to ScoreShow.curScore, and the camera animator is enabled.
 */
using UnityEngine;

public class ComboScr : MonoBehaviour {

	[HideInInspector] public int combo;

	/// <summary>
	/// Banner prefabs indexed by combo − 1: combo1Prefab appears when combo reaches 2, and
	/// combo5Prefab at 6.
	/// </summary>
	public GameObject combo1Prefab,
		combo2Prefab, combo3Prefab, combo4Prefab, combo5Prefab;

	/// <summary>
	/// Point popups with the same indexing, spawned at addBornPoint.
	/// </summary>
	public Transform add1Prefab, add2Prefab, add3Prefab, add4Prefab, add5Prefab;
			
	public GameObject whiteScreenPanel;
	private UIPlayTween ptWhiteScreen;

	public GameObject multipl3DTextPrefab;
	private Vector3 addBornPoint = new Vector3(8.37f, 8.94f, 88.0f);
	private Vector3 multPos = new Vector3(12.90011f, 18.35382f, 89.5f);

	private ScoreShow scoreShowScr;

	/// <summary>
	/// Last combo value rewarded; it is never reset, so climbing back to a value already paid (2, a
	/// miss to 0, then 2 again) pays nothing until a different level is rewarded in between.
	/// </summary>
	private int lastSavedCombo;

	private Animator camAnimator;

	#region DEBUG_FIELDS
	/// <summary>
	/// Debug logging: Update prints combo once every 2.5 seconds of game time.
	/// </summary>
	private float nextIteration;
	private float delay = 2.5f;
	#endregion

	void Start () {
		ptWhiteScreen = whiteScreenPanel.GetComponent<UIPlayTween>();
		scoreShowScr = GameObject.Find("Main Camera").GetComponent<ScoreShow>();
		camAnimator = GameObject.Find("Main Camera").GetComponent<Animator>();
	}

	/// <summary>
	/// The five branches differ only in n = combo − 1, used for the prefabs, label text and score;
	/// e.g. combo 4 spawns combo3Prefab and add3Prefab, shows "3" and adds 3. Combo 0, combo 1 and
	/// any value equal to lastSavedCombo do nothing.
	/// </summary>
	private void InstComboText() {
		if (combo == 2 && lastSavedCombo != combo) {
			// Removes the previous multiplier label, found by its clone name, so only the new one
			// stays on screen.
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			Instantiate(combo1Prefab);
			ptWhiteScreen.Play(true);

			GameObject _multObj = Instantiate(multipl3DTextPrefab,
			                                  multPos,
			                                  Quaternion.identity) as GameObject;
			// The text lives on the TextMesh of the label's first child.
			_multObj.transform.GetChild(0).GetComponent<TextMesh>().text = "1";
			scoreShowScr.curScore += 1;
			Instantiate(add1Prefab, addBornPoint, Quaternion.identity);
			// Включаем анимацию подпрыгивания
			camAnimator.enabled = true;
			// Without this, the branch would fire again every frame while combo stays at 2.
			lastSavedCombo = combo;
		}
		else if (combo == 3 && lastSavedCombo != combo) {
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			Instantiate(combo2Prefab);
			ptWhiteScreen.Play(true);
			GameObject _multObj = Instantiate(multipl3DTextPrefab,
			                                  multPos,
			                                  Quaternion.identity) as GameObject;
			_multObj.transform.GetChild(0).GetComponent<TextMesh>().text = "2";
			scoreShowScr.curScore += 2;
			Instantiate(add2Prefab, addBornPoint, Quaternion.identity);
			// Включаем анимацию подпрыгивания
			camAnimator.enabled = true;
			lastSavedCombo = combo;
		}
		else if (combo == 4 && lastSavedCombo != combo) {
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			Instantiate(combo3Prefab);
			ptWhiteScreen.Play(true);
			GameObject _multObj = Instantiate(multipl3DTextPrefab,
			                                  multPos,
			                                  Quaternion.identity) as GameObject;
			_multObj.transform.GetChild(0).GetComponent<TextMesh>().text = "3";
			scoreShowScr.curScore += 3;
			Instantiate(add3Prefab, addBornPoint, Quaternion.identity);
			// Включаем анимацию подпрыгивания
			camAnimator.enabled = true;
			lastSavedCombo = combo;
		}
		else if (combo == 5 && lastSavedCombo != combo) {
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			Instantiate(combo4Prefab);
			ptWhiteScreen.Play(true);
			GameObject _multObj = Instantiate(multipl3DTextPrefab,
			                                  multPos,
			                                  Quaternion.identity) as GameObject;
			_multObj.transform.GetChild(0).GetComponent<TextMesh>().text = "4";
			scoreShowScr.curScore += 4;
			Instantiate(add4Prefab, addBornPoint, Quaternion.identity);
			// Включаем анимацию подпрыгивания
			camAnimator.enabled = true;
			lastSavedCombo = combo;
		}
		else if (combo == 6 && lastSavedCombo != combo) {
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			Instantiate(combo5Prefab);
			ptWhiteScreen.Play(true);
			GameObject _multObj = Instantiate(multipl3DTextPrefab,
			                                  multPos,
			                                  Quaternion.identity) as GameObject;
			_multObj.transform.GetChild(0).GetComponent<TextMesh>().text = "5";
			scoreShowScr.curScore += 5;
			Instantiate(add5Prefab, addBornPoint, Quaternion.identity);
			// Включаем анимацию подпрыгивания
			camAnimator.enabled = true;
			lastSavedCombo = combo;
		}
	}

	void Update () {
		InstComboText();

		if (Time.time > nextIteration) {
			print("Combo: " + combo);
			nextIteration = Time.time + delay;
		}
	}
}
