/*
 * Translates seven main-menu button labels by system language. SetLanguage picks the Ukrainian,
 * Russian or English setter, which fills the seven private strings. SetValues then copies them
 * into each object's UILabel. English is the fallback for every other language.
 */
using UnityEngine;

public class LocalizationMainMenu : MonoBehaviour {

	public GameObject playBoardCrushBtnLbl;
	public GameObject playBtnLbl;
	public GameObject playTinShotMiniBtnLbl;
	public GameObject morePlayBtnLbl;
	public GameObject morePlayBtnLbl2;
	public GameObject scoresBtnLbl;
	public GameObject recommendBtnLbl;
	private string playBoardCrushBtnText;
	private string playBtnText;
	private string playTinShotMiniBtnText;
	private string morePlayBtnText;
	private string morePlayBtnText2;
	private string scoresBtnText;
	private string recommendBtnText;

	/// <summary>
	/// Each language setter must assign all seven strings, because any string left unset stays null
	/// and SetValues would write null into that label.
	/// </summary>
	private void RUlanguage()
	{
		playBtnText = "БАНКИ 2";
		playTinShotMiniBtnText = "БАНКИ МИНИ";
		morePlayBtnText = "ИГРАТЬ";
		morePlayBtnText2 = "ИГРАТЬ";
		scoresBtnText = "РЕЗУЛЬТАТЫ";
		recommendBtnText = "Рекомендовать";
		playBoardCrushBtnText = "ДРОБИЛКА";
	}

	private void UAlanguage()
	{
		playBtnText = "БАНКИ 2";
		playTinShotMiniBtnText = "БАНКИ МІНІ";
		morePlayBtnText = "ГРАТИ";
		morePlayBtnText2 = "ГРАТИ";
		scoresBtnText = "РЕЗУЛЬТАТИ";
		recommendBtnText = "Рекомендувати";
		playBoardCrushBtnText = "ДРОБИЛКА";

	}

	private void ENlanguage()
	{
		playBtnText = "TIN SHOT 2";
		playTinShotMiniBtnText = "TIN SHOT MINI";
		morePlayBtnText = "PLAY";
		morePlayBtnText2 = "PLAY";
		scoresBtnText = "SCORES";
		recommendBtnText = "Recommend";
		playBoardCrushBtnText = "CRUSH BOARD";
	}
	
	/// <summary>
	/// Each of the seven label objects must be assigned and must carry a UILabel.
	/// </summary>
	private void SetValues()
	{
		playBtnLbl.GetComponent<UILabel>().text = playBtnText;
		playTinShotMiniBtnLbl.GetComponent<UILabel>().text = playTinShotMiniBtnText;
		morePlayBtnLbl.GetComponent<UILabel>().text = morePlayBtnText;
		morePlayBtnLbl2.GetComponent<UILabel>().text = morePlayBtnText2;
		scoresBtnLbl.GetComponent<UILabel>().text = scoresBtnText;
		recommendBtnLbl.GetComponent<UILabel>().text = recommendBtnText;
		playBoardCrushBtnLbl.GetComponent<UILabel>().text = playBoardCrushBtnText;
		
	}	
	
	private void SetLanguage()
  {	
		if(Application.systemLanguage == SystemLanguage.Ukrainian)
		{
			UAlanguage();
			
		}
		else if(Application.systemLanguage == SystemLanguage.Russian)
		{
			
			RUlanguage();
		}else
		{
			ENlanguage();
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		// Order matters here: SetValues only copies the strings, so calling it before SetLanguage
		// would put null into every label.
		SetLanguage();
		SetValues();
		
	}


}
