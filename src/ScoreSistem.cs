/*
 * Each frame, once a level has no cans left, updates the static multiplier from
 * countOfShootChoisesInLevel. A count of exactly 1 adds one, plays applause and starts the
 * display; a count above 1 resets the multiplier to 1 and stops the display. The multiplier is
 * capped at 5, and changes are mirrored into PlayerPrefs.
 */
using UnityEngine;

public class ScoreSistem : MonoBehaviour 
{
	static public int multiplier = 1;
	static public int countOfShootChoisesInLevel;
	static public bool startMultiplShowing;
	private bool startAddMultiplier;
	public AudioClip applauseSound;
	
	public virtual void Start()
	{
		PlayerPrefs.SetInt("Multiplier", 1);
		PlayerPrefs.SetInt("StartMultipShowing", 0);
	}
	public virtual void Multiplier()
	{
		if(M_Game.cansInLevel == 0 && countOfShootChoisesInLevel == 1)
		{
			multiplier++;
			// Zeroing the count stops the next frame, still with cansInLevel 0, from adding again.
			countOfShootChoisesInLevel = 0;
			PlayerPrefs.SetInt("Multiplier", multiplier);
			PlayerPrefs.SetInt("StartMultipShowing", 1);
			startMultiplShowing = true;
			audio.PlayOneShot(applauseSound);
			print("Multiplier ++ #1: " + PlayerPrefs.GetInt("Multiplier"));
		}
		else if(M_Game.cansInLevel == 0 && countOfShootChoisesInLevel > 1)
		{
			multiplier = 1;
			PlayerPrefs.SetInt("Multiplier", multiplier);
			PlayerPrefs.SetInt("StartMultipShowing", 0);
			startMultiplShowing = false;
			print("Multiplier ++ #2: " + PlayerPrefs.GetInt("Multiplier"));
		}
		if(multiplier > 5)
		{
			multiplier = 5;
			PlayerPrefs.SetInt("Multiplier", multiplier);
		}
	}
	
	public virtual void Update()
	{
		Multiplier();
	}
}
