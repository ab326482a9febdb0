/*
 * Polls a ScoreCount every frame to play reaction sounds. Applause plays once, 1.5 s after score
 * beats bestScore. The other clip plays 0.1 s after ScoreCount raises isWorseGame, and this script
 * clears that flag so the clip plays only once.
 */
using UnityEngine;

public class ApplauseSound : MonoBehaviour {

	public GameObject scoreGO;
	private ScoreCount sc;
	private bool isItNewRecord;
	public AudioClip applauseSound;
	public AudioClip fooSound;
	private bool startApplauses=true;

	// Use this for initialization
	void Start () 
{
		sc = scoreGO.GetComponent<ScoreCount>();
	}
		

		private void Sound()
	{
		if(sc.score > sc.bestScore && startApplauses)
		{
			Invoke("Applause", 1.5f);
			startApplauses = false;
		}

		if(sc.isWorseGame)
		{
			Invoke("Foo", 0.1f);
			sc.isWorseGame = false;
		}


	}

	private void Applause()
	{
			audio.PlayOneShot(applauseSound);
	}


	private void Foo()
	{
			audio.PlayOneShot(fooSound);
	}
	// Update is called once per frame
	void Update () 
	{
		Sound();
	}
}
