/*
 * Spawns the sparks prefab at this object's position and plays the sparks sound at random
 * intervals: first after 3.5 to 6 seconds, then every 0.5 to 6 seconds.
 */
using UnityEngine;

public class ElectricRendomSound : MonoBehaviour {
	
	public GameObject sparksPrefab;
	public AudioClip sparksSound;
	
	private float delay;
	private float nextSparkTime;
	
	// Use this for initialization
	void Start () {
		delay = Random.Range(3.5f, 6f);		
		nextSparkTime = Time.time + delay;
	}
	
	private void ShowSparks() {
		if(Time.time > nextSparkTime)
		{
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);			
			delay = Random.Range(0.5f, 6f);
			audio.PlayOneShot(sparksSound);
			nextSparkTime = Time.time + delay;
		}	
	}
	
	// Update is called once per frame
	void Update () {
		ShowSparks();
	}
}
