/*
 * Sets the global time scale to lowTimeScale (0.7) when the object starts.
 */
using UnityEngine;

public class TimeScale : MonoBehaviour {

	public const float standTimeScale = 1.7f;

	public const float lowTimeScale = 0.7f;

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = lowTimeScale;
	
	}

}
