/*
 * Shows a banner only once. On a run where the UnlockNewLevels1 key is absent, Start activates the
 * banner button and fills its labels with text chosen by system language: Ukrainian, Russian, or
 * English otherwise. The key is then written so later runs skip the banner.
 */
using UnityEngine;

public class ShowNewLevelBanner : MonoBehaviour {

	public GameObject bannerBtnGO;
	public GameObject bannerLblGO;
	public GameObject unlockBtnGO;
	private UILabel bannerLbl;
	private UILabel unlockBtnLbl;
	private string bannerText;
	private string unlockBtnText;
	#region SHOW_TEXT
	private void ShowText () {
		// The labels are looked up here, so bannerLblGO and unlockBtnGO must be assigned before
		// ShowText runs.
		bannerLbl = bannerLblGO.GetComponent<UILabel>();
		unlockBtnLbl = unlockBtnGO.GetComponent<UILabel>();
		if (Application.systemLanguage == SystemLanguage.Ukrainian) {
			bannerText = "Отримай 10 неймовірних нових рівнів. Встанови нашу нову безкоштовну гру <Баскетбольне божевілля> та розболкуй нові рівні.";
			unlockBtnText = "РОЗБЛОКУВАТИ!";
			bannerLbl.text = bannerText;
			unlockBtnLbl.text = unlockBtnText;
		}
		else if (Application.systemLanguage == SystemLanguage.Russian) {
			bannerText = "Получи 10 невероятных новых уровней. Установи нашу новую бесплатную игру <Баскетбольное безумие> и разблокируй новые уровни.";
			unlockBtnText = "РАЗБЛОКИРОВАТЬ!";
			bannerLbl.text = bannerText;
			unlockBtnLbl.text = unlockBtnText;
		}
		else {
			bannerText = "Get 10 new amazing levels! Install our new FREE game <<Basketball Frenzy>> and unlock new levels.";
			unlockBtnText = "UNLOCK!";
			bannerLbl.text = bannerText;
			unlockBtnLbl.text = unlockBtnText;
		}
	}
	#endregion

	void Start () {
		if (!PlayerPrefs.HasKey("UnlockNewLevels1")) {
			NGUITools.SetActive(bannerBtnGO, true);
			ShowText();
		}
		// This is written on every run; only the key's presence is checked, never its value.
		PlayerPrefs.SetInt("UnlockNewLevels1", 1);
	}
}
