/*
 * Scores a target zone according to the name of its GameObject. When a ball enters, the three
 * triggers assigned as trig1 to trig3 are switched off and the matching flag on targetFull's
 * TargetScript is set. Colliders that are not balls do nothing, and so do names other than the
 * four listed.
 */
using UnityEngine;

public class ScoreTriggersScript : MonoBehaviour {

	public GameObject targetFull;
	private TargetScript targScr;

	public Collider trig1;
	public Collider trig2;
	public Collider trig3;

	void Start () {
		targScr = targetFull.GetComponent<TargetScript>();
	}

	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Ball" && gameObject.name == "2pointsTrigger") {
			trig1.gameObject.SetActive(false);
			trig2.gameObject.SetActive(false);
			trig3.gameObject.SetActive(false);
			targScr._2pointsTrigShot = true;
			gameObject.SetActive(false);
		}
		else if (col.gameObject.tag == "Ball" && gameObject.name == "3pointsTrigger") {
			trig1.gameObject.SetActive(false);
			trig2.gameObject.SetActive(false);
			trig3.gameObject.SetActive(false);
			targScr._3pointsTrigShot = true;
			gameObject.SetActive(false);
		}
		else if (col.gameObject.tag == "Ball" && gameObject.name == "5pointsTrigger") {
			trig1.gameObject.SetActive(false);
			trig2.gameObject.SetActive(false);
			trig3.gameObject.SetActive(false);
			// Unlike the other branches, the 5-point trigger leaves itself active, so it can fire
			// again and set its flag again.
			targScr._5pointsTrigShot = true;
		}
		else if (col.gameObject.tag == "Ball" && gameObject.name == "10pointsTrigger") {
			trig1.gameObject.SetActive(false);
			trig2.gameObject.SetActive(false);
			trig3.gameObject.SetActive(false);
			targScr._10pointsTrigShot = true;
			gameObject.SetActive(false);
		}
	}
}
