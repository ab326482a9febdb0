/*
 * In the two named scenes, sets the static itIsLastBall each frame; it becomes true once
 * ImpulseAndAngleController.countOfShootings is zero or below.
 */
using UnityEngine;

public class LastBall : MonoBehaviour 
{
	static public bool itIsLastBall = false;
	public virtual void IsItLastBall()
	{
		if(ImpulseAndAngleController.countOfShootings > 0)
		{itIsLastBall = false;}
		else
		{itIsLastBall = true;}
	}
	public virtual void Update()
	{
		if(Application.loadedLevelName == "TinShot2" || Application.loadedLevelName == "TinShotClassic")
			IsItLastBall();
	}
}
