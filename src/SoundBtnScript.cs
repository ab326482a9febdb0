using UnityEngine;

/// <summary>
/// Toggles the global volume between 1 and 0 and keeps the on/off icons and the SoundOn key in
/// step.
/// </summary>
public class SoundBtnScript : MonoBehaviour {

	private bool soundOn;
	private GameObject soundButton;
	private GameObject soundOnIcon;
	private GameObject soundOffIcon;

	private GUIController guiController;
	private bool isInitFinish = false;

	private void OnClick () {
		// Инвертируем бул звука.
		soundOn = !soundOn;
		// Если soundOn, то сохраняет в файлы Настроек,
		// включаем картинку, выключаем другую.
		if (soundOn) {
			PlayerPrefs.SetInt("SoundOn", 1);
			NGUITools.SetActiveSelf(soundOnIcon, true);
			NGUITools.SetActiveSelf(soundOffIcon, false);

			AudioListener.volume = 1;
		}
		// И наоборот.
		else {
			PlayerPrefs.SetInt("SoundOn", 0);
			NGUITools.SetActiveSelf(soundOnIcon, false);
			NGUITools.SetActiveSelf(soundOffIcon, true);

			AudioListener.volume = 0;
		}
	}

	// Use this for initialization
	void Start () {
		// Requires an active object named GUIController carrying that component, or Init will
		// throw on every frame.
		guiController = GameObject.Find("GUIController").GetComponent<GUIController>();
	}

	private void Init() {
		// Waits until GUIController has found the sound button; it runs once and is then latched
		// by isInitFinish.
		if (!isInitFinish && guiController.isInitFinish) {
			soundButton = guiController.soundButton;
			// Child order matters: child 0 must be the on icon and child 1 the off icon.
			soundOnIcon = soundButton.transform.GetChild(0).gameObject;
			soundOffIcon = soundButton.transform.GetChild(1).gameObject;

			NGUITools.SetActiveSelf(soundOffIcon, false);
			// Если нет записи о воп Звука, то sound On останется true
			if (PlayerPrefs.HasKey("SoundOn")) {
				// Only 1 and 0 are recognised; any other stored value leaves soundOn at its field
				// default of false.
				if (PlayerPrefs.GetInt("SoundOn") == 1) soundOn = true;
				else if (PlayerPrefs.GetInt("SoundOn") == 0) soundOn = false;
			}
			else soundOn = true;

			if (soundOn) {
				NGUITools.SetActiveSelf(soundOnIcon, true);
				NGUITools.SetActiveSelf(soundOffIcon, false);

				AudioListener.volume = 1;
			}
			else {
				NGUITools.SetActiveSelf(soundOnIcon, false);
				NGUITools.SetActiveSelf(soundOffIcon, true);

				AudioListener.volume = 0;
			}
			isInitFinish = true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		Init ();
	}
}
