/*
 * Rewards hitting a can: when a ball collides with it, 10 is added to the Main Camera's
 * TimeCount.extraTime, and smoke, explosion and sparks effects spawn at the can with an explosion
 * sound.
 */
using UnityEngine;

public class CanAddTimeScript : MonoBehaviour {

	public GameObject smokePrefab;
	public GameObject explPrefab;
	public GameObject sparksPrefab;
	public AudioClip explSound;
	private TimeCount timeCount;

	void Start () {
		timeCount = GameObject.Find("Main Camera").GetComponent<TimeCount>();
	}

	private void OnCollisionEnter	(Collision collision) {
		if (collision.gameObject.tag == "Ball") {
			timeCount.extraTime += 10;
			Instantiate(smokePrefab, this.transform.position, Quaternion.identity);
			Instantiate(explPrefab, this.transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, this.transform.position, Quaternion.identity);
			audio.PlayOneShot(explSound);
		}
	}
}
