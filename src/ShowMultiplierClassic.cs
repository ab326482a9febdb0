/*
 * Shows the stored Multiplier on this TextMesh, refreshed at most every 1.5 seconds, and plays a
 * sound whenever the object is enabled.
 */
using UnityEngine;

public class ShowMultiplierClassic : MonoBehaviour
{

	private TextMesh textMesh;
	public AudioClip sound;
	private float nextIteration;
	private float delay = 1.5f;

	// Use this for initialization
	void Start ()
	{
		textMesh = gameObject.GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		// nextIteration starts at 0, so the first frame refreshes at once.
		if (Time.time > nextIteration) {

			textMesh.text = PlayerPrefs.GetInt ("Multiplier").ToString ();
			nextIteration = Time.time + delay;
		}


	}

	void OnEnable ()
	{

		print ("MultiplierBlock is active");
		audio.PlayOneShot (sound);

	}

}
