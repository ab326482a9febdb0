/*
 * On start it resets the stored current score to zero and sets the label in Ukrainian, Russian or
 * English by system language. Every frame after that, it copies the stored score into the number
 * text.
 */
using UnityEngine;

public class ScoreLbl : MonoBehaviour {

	public GameObject pointsTextGO;
	public GameObject pointsNumTextGO;
	private TextMesh pointsText;
	private TextMesh pointsNumText;

	// Use this for initialization
	void Start () {

		PlayerPrefs.SetInt("CurrentScore",0);
		pointsText = pointsTextGO.GetComponent<TextMesh>();
		pointsNumText = pointsNumTextGO.GetComponent<TextMesh>();
		if(Application.systemLanguage == SystemLanguage.Ukrainian){
			// Only the Ukrainian label is scaled down, to 0.8 on x and y.
			pointsTextGO.transform.localScale = new Vector3(0.8f,0.8f,1); 
			pointsText.text = "Рахунок";
		}
		else if(Application.systemLanguage == SystemLanguage.Russian){
			pointsText.text = "Счет";
		}
		else{
			pointsText.text = "Points";
		}
		pointsNumText.text = "0";
	
	}
	
	// Update is called once per frame
	void Update () {
	
		pointsNumText.text = PlayerPrefs.GetInt("CurrentScore").ToString(); 

	}
}
