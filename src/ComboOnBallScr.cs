/*
 * Marks a ball as having hit a target the first time it enters a ComboBoardTrig trigger and raises
 * ComboScr.combo by one, capped at 6; BallDestrTrigger reads the flag to decide whether to reset
 * the combo.
 */
using UnityEngine;

public class ComboOnBallScr : MonoBehaviour {

	[HideInInspector] public bool isBallHitTarg = false;

	private ComboScr comboScr;

	void Start () {
		comboScr = GameObject.Find("Main Camera").GetComponent<ComboScr>();
	}

	private void OnTriggerEnter (Collider collision) {
		if (collision.gameObject.tag == "ComboBoardTrig" && !isBallHitTarg) {
			isBallHitTarg = true;
			if (comboScr.combo < 6) {comboScr.combo++;}
		}
	}

	void Update () {
	
	}
}
