using UnityEngine;

/// <summary>
/// Tells whether any can still moves: M_Game holds the last ball back, and GameOverScript the game
/// over, until the cans have settled.
/// </summary>
public class CanMovingDef : MonoBehaviour 
{
	static public bool isMovinCans;
	float speedThreshold = 0.1f;
	
	public virtual void Update()
	{
		bool moving = false;
		GameObject[] cans = GameObject.FindGameObjectsWithTag("Can");
		for(int i=0; i<cans.Length; i++)
		{
			if(cans[i].rigidbody && cans[i].rigidbody.velocity.magnitude > speedThreshold)
				moving = true;
		}
		isMovinCans = moving;
	}
}
