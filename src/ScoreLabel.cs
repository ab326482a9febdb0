/*
 * Zeroes the CurrentScore preference at start and copies it into the attached UILabel every frame.
 */
using UnityEngine;

public class ScoreLabel : MonoBehaviour {

	private UILabel label;

	void Start () {
		PlayerPrefs.SetInt("CurrentScore", 0);
		label = gameObject.GetComponent<UILabel>();
	}

	void Update () {
		label.text = PlayerPrefs.GetInt("CurrentScore").ToString();
	}
}
