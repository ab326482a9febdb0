/*
 * Shows the Multiplier preference in its UILabel every frame, and each time it is enabled, plays
 * the multiplier block's tween forward and a sound through NGUI.
 */
using UnityEngine;

public class ShowMultiplier : MonoBehaviour {

	private UILabel label;
	public GameObject multiplBlock;
	public AudioClip sound;
	private Vector3 startScale;

	void Start () {
		label = gameObject.GetComponent<UILabel>();
		startScale = multiplBlock.transform.localScale;
	}
	void Update () {
		label.text = PlayerPrefs.GetInt("Multiplier").ToString();
	}

	private void OnEnable () {
		print("MultiplierBlock is active");
		multiplBlock.GetComponent<UIPlayTween>().Play(true);
		NGUITools.PlaySound(sound);
	}
}
