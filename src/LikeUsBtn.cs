/*
 * Fills the UILabel on the same object, once at start, with an appeal asking players to review or
 * like the game. The text is in Ukrainian or Russian when the system language is one of those, and
 * in English otherwise.
 */
using UnityEngine;

public class LikeUsBtn : MonoBehaviour {

	private string text;

	private string ruText = "Дорогой друг! Я прошу тебя поддержать наш бесплатный проект. Если тебе понравилась наша игра, оставь о ней положительный отзыв. Ты поможешь сделать эту игру более интересной и увлекательной.";

	private string enText = "Dear friend! I ask you to support our free project. Please leave a positive review about it or just like it If you like our game. You will help to make this game more interesting and exciting. Thanks!!!";

	private string ukrText = "Любий друже! Це вітчизняний безкоштовний ігровий проект. Я прошу тебе підтримати його. Якщо тобі сподобалась ця гра, будь-ласка залиш добрий відгук про неї або просто лайкни. Цим ти допоможеш зробити цю та багато інших вітчизняних ігор ще кращими. Дякую!";



	// Use this for initialization
	void Start () 
	{

		if(Application.systemLanguage == SystemLanguage.Ukrainian)
		{
			text = ukrText;
		}
		else if(Application.systemLanguage == SystemLanguage.Russian)
		{
			text = ruText;
		}else
		{
			text = enText;
		}
		
		
		// Needs a UILabel on this object. The text is set only here, so a later change of system
		// language is not reflected.
		gameObject.GetComponent<UILabel>().text = text;
		
		
	}
	

}
