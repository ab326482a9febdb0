using UnityEngine;

/// <summary>
/// Caches the sound button and pause screen by scene name on the first frame and then sets
/// isInitFinish for other scripts to poll.
/// </summary>
public class GUIController : MonoBehaviour {

	public GameObject soundButton;
	public GameObject blackPauseScreen;
	public bool isInitFinish = false;

	// Use this for initialization
	void Start () {
	}

	private void Init() {
		if (!isInitFinish) {
			// GameObject.Find only sees active objects, so both must be active in the scene when
			// this first runs.
			soundButton = GameObject.Find("SoundButton");
			blackPauseScreen = GameObject.Find("BlackPauseScreen");
			isInitFinish = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		Init();
	}
}
