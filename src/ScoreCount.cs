/*
 * Loads the last score and the best score for whichever game-over scene is open and saves a new
 * best at once. It then counts a label up from zero to the score, with a tick sound per step.
 * bestScore keeps the old value after saving, so ApplauseSound and the checks below can still
 * compare against it. When the count reaches score, it raises isItNewRecord or isWorseGame once
 * for other scripts to read.
 */
using UnityEngine;

public class ScoreCount : MonoBehaviour {

	public GameObject myParentPlane;
	private TweenPosition tp;
	private UILabel label;
	private float nextCountTime;
	private int scoreForShowing;
	private float countSpeed = 0.2f;
	[HideInInspector]
	public int score;
	[HideInInspector]
	public int bestScore;
	[HideInInspector]
	public bool isItNewRecord;
	public bool startSetNewRec= true;
	[HideInInspector]
	public bool isWorseGame;
	private bool startFooSound = true;
	public AudioClip ticScoreSound;


	private void Start()
	{
		// Each scene reads its own pair of keys. In any other scene, score and bestScore stay 0,
		// so the count is already finished and isWorseGame is raised on the first Update.
		if(Application.loadedLevelName == "GameOverMenu")
		{
			score = PlayerPrefs.GetInt("CurrentScore");
			bestScore = PlayerPrefs.GetInt("BestScore");

			if(score > bestScore)
			{
				PlayerPrefs.SetInt("BestScore", score);
				print("New BestScore score wrote");
			}
		}

		else if(Application.loadedLevelName == "GameOverMenuClassic")
		{
			score = PlayerPrefs.GetInt("CurrentScoreClassic");
			bestScore = PlayerPrefs.GetInt("BestScoreClassic");

			if(score > bestScore)
			{
				PlayerPrefs.SetInt("BestScoreClassic", score);
				print("New BestScore score wrote");
			}
		}

	   else if(Application.loadedLevelName == "TargetsCrusherGameOver")
		{
			score = PlayerPrefs.GetInt("CurScoreBoardCrush");
			bestScore = PlayerPrefs.GetInt("BestScoreBoardCrush");

			print("score1: " + score);
			print("bestScore1: " + bestScore);
			if(score > bestScore)
			{
				PlayerPrefs.SetInt("BestScoreBoardCrush", score);
				print("New BestScore score wrote");
			}
		}

			
		tp = myParentPlane.GetComponent<TweenPosition>();
		label = gameObject.GetComponent<UILabel>();		

	}


	private void Update()
	{
		ScoreCounting();
	}

	private void ScoreCounting()
		{
			// Counting waits until the parent panel's tween has reached its target x, and stops
			// once scoreForShowing equals score.
			if(myParentPlane.transform.localPosition.x == tp.to.x && Time.time>nextCountTime && scoreForShowing<score)
			{
				// The step grows with the remaining gap but never exceeds it, so the count lands
				// exactly on score. For example, a gap of 45 steps by 3 to 42 and 39, then by 2
				// down to 9, then by 1.
				if(score - scoreForShowing < 10)
					{
						scoreForShowing++;
						} else if(score - scoreForShowing >9 && score - scoreForShowing < 41) {
							scoreForShowing+=2;
						} else if(score - scoreForShowing >40 && score - scoreForShowing < 61) {
							scoreForShowing+=3;
						} else if(score - scoreForShowing >60 && score - scoreForShowing < 81) {
							scoreForShowing+=4;
						} else if(score - scoreForShowing >80 && score - scoreForShowing < 111) {
							scoreForShowing+=5;
						} else if(score - scoreForShowing >110 && score - scoreForShowing < 151) {
							scoreForShowing+=6;
						} else if(score - scoreForShowing >150 && score - scoreForShowing < 201) {
							scoreForShowing+=7;
						} else if(score - scoreForShowing >200 && score - scoreForShowing < 251) {
							scoreForShowing+=8;
						} else if(score - scoreForShowing >250 && score - scoreForShowing < 301) {
							scoreForShowing+=9;
						} else if(score - scoreForShowing >300 && score - scoreForShowing < 501) {
							scoreForShowing+=10;
						} else if(score - scoreForShowing >500 ) {
							scoreForShowing+=25;
						}


						nextCountTime = Time.time + countSpeed;
				
					
					label.text = scoreForShowing.ToString();
					audio.PlayOneShot(ticScoreSound);
					
					
				}
			
			print("scoreForShowing: " + scoreForShowing);

			print("score: " + score);
			print("startSetNewRec: " + startSetNewRec);
			print("bestScore: " + bestScore);
			
			// This fires at most once, since startSetNewRec is cleared. The next branch is guarded
			// by startFooSound instead, and a score equal to the best goes there.
			if(scoreForShowing==score && startSetNewRec && score > bestScore)			
			{				
					isItNewRecord = true;
					print("isItNewRecord: " + isItNewRecord);
					print("score: " + score);
					print("bestScore: " + bestScore);

					startSetNewRec = false;				
			}

			else if(scoreForShowing==score && startSetNewRec && score <= bestScore && startFooSound )
			{
					isWorseGame = true;
					startFooSound = false;
			}
	
	}
}
