/*
 * Spawns one multiplier block at a fixed spot when the StartMultipShowing preference becomes 1,
 * and removes it when the preference returns to 0.
 */
using UnityEngine;

public class ShowMultiplierBlockClassic : MonoBehaviour {

	public GameObject multiplBlock3DPref;
	private Vector3 multPos = new Vector3(12.90011f,18.35382f,89.5f);
	/// <summary>
	/// Blocks repeat spawns until the preference drops back to 0.
	/// </summary>
	private bool startInst = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("StartMultipShowing") == 1 && startInst){
			Instantiate(multiplBlock3DPref,multPos,Quaternion.identity);
			startInst = false;
		}
		else if(PlayerPrefs.GetInt("StartMultipShowing") == 0 && !startInst){
			Destroy(GameObject.Find("Multiplier3D(Clone)"));
			startInst = true;
		}

	}

}
