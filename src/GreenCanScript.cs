/*
 * When a ball hits this can, it adds one to countOfShootings, spawns smoke, explosion and sparks
 * effects, and plays the explosion clip. It then pushes every rigidbody within 3.5 units outward
 * with an impulse of strength 1.5 and an upward modifier of 1.
 */
using UnityEngine;
using System;

// Script attached to can prefab
// can prefab contains tags and audio source

[Serializable]
public class GreenCanScript : MonoBehaviour{
	
	public ParticleRenderer smokePrefab;
	public ParticleRenderer explPrefab;
	public ParticleRenderer sparksPrefab;
	public AudioClip explSound;
					
	public void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "Ball") {
		// Raising the shared countOfShootings moves it away from the negative value that
		// GameOverScript's check waits for.
		ImpulseAndAngleController.countOfShootings = ImpulseAndAngleController.countOfShootings + 1;
		Instantiate (smokePrefab, transform.position, Quaternion.identity);
		Instantiate (explPrefab, transform.position, Quaternion.identity);
		Instantiate (sparksPrefab, transform.position, Quaternion.identity);
			audio.PlayOneShot(explSound);
			Collider[] cols = Physics.OverlapSphere(transform.position, 3.5f);
       
// Find rigidbodies that are touching the explosion
                        
          	for(int i = 0; i < cols.Length; i++){
                  if (cols[i] != null && cols[i].rigidbody)
                  	cols[i].rigidbody.AddExplosionForce(1.5f, transform.position, 3.5f, 1f, ForceMode.Impulse);
			}
		}
	}
}
