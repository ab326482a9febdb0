using UnityEngine;

/// <summary>
/// Clears anything that falls onto this catcher and breaks the combo for a ball that missed.
/// </summary>
public class BallDestrTrigger : MonoBehaviour {

	private GameObject mainCam;
	private ComboScr comboScr;

	void Start () {
		mainCam = GameObject.Find("Main Camera");
		comboScr = mainCam.GetComponent<ComboScr>();
	}

	private void OnCollisionEnter (Collision collision) {
		// Если шар не попал в корзину, то в пену не добавляется if приведенный понизу.
		if (collision.gameObject.tag == "Ball") {
			// Every object tagged Ball must carry ComboOnBallScr, or this throws.
			if (!collision.gameObject.GetComponent<ComboOnBallScr>().isBallHitTarg) {
				comboScr.combo = 0;
				// The combo multiplier text is removed together with the combo reset.
				Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			}
			Destroy(collision.gameObject);
		}
		else if (collision.gameObject.tag == "TargetBoard" || collision.gameObject.tag == "Can") {
			Destroy(collision.gameObject);
		}
		
	}
}
