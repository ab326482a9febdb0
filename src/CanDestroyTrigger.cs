using UnityEngine;

/// <summary>
/// The trigger under and behind the shelf that catches what falls. A can that enters it scores the
/// multiplier and counts down the level; a ball that enters it uses up a shot, and M_Game spawns the
/// next one.
/// </summary>
public class CanDestroyTrigger : MonoBehaviour 
{
	static public int hitedCansCount;
	static public bool lastBallDestroyed;
	static CanDestroyTrigger instance;
	public GameObject ballBrown;
	public GameObject ballGreen;
	public GameObject ballWhite;
	public GameObject ballLast;
	/// <summary>
	/// Where every ball appears, in front of the camera.
	/// </summary>
	static Vector3 ballStartPos = new Vector3(0, 2f, 8f);
	
	public virtual void Awake()
	{
		instance = this;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Can")
		{
			hitedCansCount += ScoreSistem.multiplier;
			PlayerPrefs.SetInt("CurrentScore", hitedCansCount);
			M_Game.CanSubtracter();
			Destroy(other.gameObject);
		}
		else if(other.gameObject.tag == "Ball")
		{
			if(other.gameObject.name == "BallLast(Clone)")
				lastBallDestroyed = true;
			ImpulseAndAngleController.countOfShootings--;
			M_Game.thereIsBall = false;
			Destroy(other.gameObject);
		}
	}
	
	static public void BallInstantiate()
	{
		int ball = Random.Range(0, 3);
		if(ball == 0)
			Instantiate(instance.ballBrown, ballStartPos, Quaternion.identity);
		else if(ball == 1)
			Instantiate(instance.ballGreen, ballStartPos, Quaternion.identity);
		else
			Instantiate(instance.ballWhite, ballStartPos, Quaternion.identity);
	}
	
	static public void LastBallInstantiate()
	{
		Instantiate(instance.ballLast, ballStartPos, Quaternion.identity);
	}
}
