/*
 * Follows the StartMultipShowing preference. When it becomes 1, one multiplier block is added
 * under multiplBlockParent at (-55, -39). When it returns to 0, the parent's first child is
 * destroyed. startInst makes each step run once per change.
 */
using UnityEngine;

public class ShowMultiplierBlock : MonoBehaviour {

	public GameObject multiplBlockParent;
	public GameObject multiplBlockPref;
	private bool startInst = true;

	void Start () {
		
	}
	void Update () {
		if (PlayerPrefs.GetInt("StartMultipShowing") == 1 && startInst) {
			GameObject _multBlock = NGUITools.AddChild(multiplBlockParent, multiplBlockPref);
			_multBlock.transform.localPosition = new Vector2(-55.0f, -39.0f);
			startInst = false;
		}
		else if (PlayerPrefs.GetInt("StartMultipShowing") == 0 && !startInst) {
			NGUITools.Destroy(multiplBlockParent.transform.GetChild(0).gameObject);
			startInst = true;
		}
	}
}
