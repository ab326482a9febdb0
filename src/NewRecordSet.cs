/// <summary>
/// Класс, входящий в состав префаба панели окончания игры.
/// 
/// Ставит печать "Достижение перезаписано" в тех случаях,
/// когда количество очков за игру оказывается больше, чем
/// лучшее на данный момент количество.
/// 
/// Воспроизводит звуки перезаписи.
/// 
/// Инит частицы.
/// </summary>

using UnityEngine;

/// <summary>
/// Polls the ScoreCount flag every frame. On a new record it adds a stamp to the panel. After 0.3 s
/// it plays the stamp sound and smoke, and after 0.6 s it refreshes the best-score label and pulses
/// it.
/// </summary>
public class NewRecordSet : MonoBehaviour {
	
	//stampPrefab
	public GameObject stampPrefab;
	
	//scoreGO
	public GameObject scoreGO;
	
	//sc
	private ScoreCount sc;
	
	//isItNewRecord
	private bool isItNewRecord;
	
	//start
	private bool start = true;
	
	//stampSound
	public AudioClip stampSound;
	
	//bestScoreChangeSound
	public AudioClip bestScoreChangeSound;
	
	//sparksInBestScore
	public AudioClip sparksInBestScore;
	
	//bestScore
	public GameObject bestScore;
	
	//bestScoreLbl
	private UILabel bestScoreLbl;
	
    //bestScorePT
    private UIPlayTween bestScorePT;
	
	//bestScoreTS
	private TweenScale bestScoreTS;
	
	//sparks
	public ParticleRenderer sparks;
	
	//smoke
	public ParticleRenderer smoke;
	
	//startChangeBestScore
	private bool startChangeBestScore = true;
	
	//stampClone
	private GameObject stampClone;
	
	//Start
	void Start(){
		sc             = scoreGO.GetComponent<ScoreCount>();
        bestScoreLbl   = bestScore.GetComponent<UILabel>();
        bestScorePT    = bestScore.GetComponent<UIPlayTween>();
		bestScoreTS    = bestScore.GetComponent<TweenScale>();
		// The scale tween is disabled at start, so the label does not pulse until bestScorePT
		// plays it after a record.
		bestScoreTS.enabled = false;
    }
	
	//Update
	void Update () {
		SetNewRecStamp();
		TweenScReverse();
	}
	
	//SetNewRecStamp
	private void SetNewRecStamp(){
		isItNewRecord = sc.isItNewRecord;
		
		if(isItNewRecord && start){
			stampClone = NGUITools.AddChild(gameObject, stampPrefab);
			// The stamp is placed at local position (59, -175) inside this panel and tilted 13.8
			// degrees about Z.
			stampClone.transform.localPosition = new Vector2(59f, -175f);
			stampClone.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 13.8f));
			Invoke("ChangeBestScore", 0.6f);
			Invoke("InstSmoke", 0.3f);
			// Clearing the flag on ScoreCount, together with start, keeps later frames from adding
			// another stamp.
			sc.isItNewRecord = false;
			start = false;
		}
	}
	
	//ChangeBestScore
	private void ChangeBestScore(){
		if(startChangeBestScore){
			print("olololololo!!!!!!");
			// Uses the same scene-to-key mapping as BestScore and rereads the stored value for
			// this mode.
			if(Application.loadedLevelName == "GameOverMenu"){
				bestScoreLbl.text = PlayerPrefs.GetInt("BestScore").ToString();
			}
			else if(Application.loadedLevelName == "GameOverMenuClassic"){
				bestScoreLbl.text = PlayerPrefs.GetInt("BestScoreClassic").ToString();
			}
			else if(Application.loadedLevelName == "TargetsCrusherGameOver"){
				bestScoreLbl.text = PlayerPrefs.GetInt("BestScoreBoardCrush").ToString();
			}
			// Play(true) runs the pulse forward. TweenScReverse plays it back once the scale
			// reaches its end value.
			bestScorePT.Play(true);
			audio.PlayOneShot(bestScoreChangeSound);		
			startChangeBestScore = false;
		}
	}
	
	//InstSmoke
	private void InstSmoke(){
		audio.PlayOneShot(stampSound);
		// Needs stampClone, which SetNewRecStamp assigns 0.3 s before this call.
		Instantiate(smoke, stampClone.transform.position, smoke.transform.rotation);
	}
	
	//TweenScReverse
	private void TweenScReverse(){
		// Compares the label's scale with TweenScale.to every frame. While they are equal, it
		// plays the tween in reverse, plays the sparks sound and spawns a spark effect at the
		// label.
		if(bestScore.transform.localScale == bestScoreTS.to){
			bestScorePT.Play(false);
			audio.PlayOneShot(sparksInBestScore);
			Instantiate(sparks, bestScore.transform.position, sparks.transform.rotation);
		}
	}
}
