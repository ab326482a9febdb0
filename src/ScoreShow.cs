/*
 * Holds curScore, which ComboScr adds to, and writes it to a 3D TextMesh once per 1.5 seconds of
 * game time, so the shown points can lag.
 */
using UnityEngine;

public class ScoreShow : MonoBehaviour {

	[HideInInspector] public int curScore;
	public GameObject score3Dtext;

	private TextMesh textMesh;
	private float nextIteration;
	private float delay = 1.5f;

	void Start () {
		textMesh = score3Dtext.GetComponent<TextMesh>();
	}

	void Update () {
		if (Time.time > nextIteration) {
			nextIteration = Time.time + delay;
			textMesh.text = curScore.ToString();
		}
	}
}
