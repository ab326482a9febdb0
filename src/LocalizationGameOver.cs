/// <summary>
/// Класс локализации панели окончания игры.
/// </summary> 

using UnityEngine;

/// <summary>
/// Picks one of three sets of label texts from the device's system language and writes them into
/// six NGUI labels when the scene starts.
/// </summary>
public class LocalizationGameOver : MonoBehaviour {
	
	//inviteBtnLbl
	public GameObject inviteBtnLbl;
	
	//shareBtnLbl
	public GameObject shareBtnLbl;
	
	//playAgainBtnLbl
	public GameObject playAgainBtnLbl;
	
	//mainMenuBtnLbl
	public GameObject mainMenuBtnLbl;
	
	//bestScoreLbl
	public GameObject bestScoreLbl;
	
	//yourScoreLbl
	public GameObject yourScoreLbl;
	
	//inviteBtnText
	private string inviteBtnText;
	
	//shareBtnText
	private string shareBtnText;
	
	//playAgainBtnText
	private string playAgainBtnText;
	
	//mainMenuBtnText
	private string mainMenuBtnText;
	
	//bestScoreText
	private string bestScoreText;
	
	//yourScoreText
	private string yourScoreText;
	
	//RUlanguage
	private void RUlanguage(){
		inviteBtnText 	 = "Пригласить";
		shareBtnText  	 = "Рассказать";
		playAgainBtnText = "ИГРАТЬ ЕЩЕ РАЗ";
		mainMenuBtnText  = "ГЛАВНОЕ МЕНЮ";
		bestScoreText 	 = "Лучший результат:";
		yourScoreText    = "Результат:";
	}
	
	//UAlanguage
	private void UAlanguage(){
		inviteBtnText 	 = "Запросити";
		shareBtnText  	 = "Розповісти";
		playAgainBtnText = "ГРАТИ ЩЕ РАЗ";
		mainMenuBtnText  = "ГОЛОВНЕ МЕНЮ";
		bestScoreText 	 = "Кращий результат:";
		yourScoreText    = "Результат:";
	}
	
	//ENlanguage
	private void ENlanguage(){
		inviteBtnText    = "Invite";
		shareBtnText     = "Share";
		playAgainBtnText = "PLAY AGAIN";
		mainMenuBtnText  = "MAIN MENU";
		bestScoreText    = "Best Score:";
		yourScoreText    = "You Score:";
	}
	
	//SetValues
	private void SetValues(){
		// The label components are looked up on every call. The text fields stay null until one of
		// the language methods has filled them.
		inviteBtnLbl.GetComponent<UILabel>().text 	  = inviteBtnText;
		shareBtnLbl.GetComponent<UILabel>().text  	  = shareBtnText;
		playAgainBtnLbl.GetComponent<UILabel>().text  = playAgainBtnText;
		mainMenuBtnLbl.GetComponent<UILabel>().text   = mainMenuBtnText;
		bestScoreLbl.GetComponent<UILabel>().text 	  = bestScoreText;
		yourScoreLbl.GetComponent<UILabel>().text     = yourScoreText;
	}
	
	//SetLanguage
	private void SetLanguage(){
		// Ukrainian and Russian get their own strings. Every other system language, including an
		// unknown one, falls back to English.
		if(Application.systemLanguage == SystemLanguage.Ukrainian){
			UAlanguage();				
		}
		else if(Application.systemLanguage == SystemLanguage.Russian){
			RUlanguage();				
		}
		else{
			ENlanguage();				
		}
	}
	
	//Start
	private void Start(){
		// The order matters: SetLanguage fills the private text fields and SetValues only copies
		// them, so swapping the two calls would write null texts into the labels.
		SetLanguage();
		SetValues();
	}

}
