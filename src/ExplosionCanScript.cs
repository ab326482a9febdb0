/*
 * Makes a can explode when a ball hits it. Nearby rigidbodies are pushed outward, explosion and
 * sparks effects spawn, and the intact renderer is swapped for the exploded one. The camera
 * animator taken from the GUIController's ImpulseAndAngleController is enabled to shake the view,
 * and a delayed call to StopShakeCamera turns it off and puts the camera back.
 */
using UnityEngine;
using System;

[Serializable]
public class ExplosionCanScript : MonoBehaviour{
	
	public GameObject redCan;
	public GameObject explodedRedCan;
	public ParticleRenderer exposionPrefab;
	public ParticleRenderer sparksPrefab;
	float explPower;
	Vector3 explosionPos;
	float radius;
	public AudioClip explSound;
	GameObject guiController;
	GameObject mainCam;
	Animator animator;
	Vector3 startCamPos;
	
	public ExplosionCanScript(){
		explPower = 2.5f;
		radius = 7.0f;
		// StopShakeCamera writes this back as the camera's local position, so every shake ends
		// with the view here.
		startCamPos = new Vector3(0, 4.34234f, 0);
	}
	
	public void Start () {
		guiController = GameObject.Find("GUIController");
		// This needs the GUIController object and its ImpulseAndAngleController to exist when
		// Start runs, because the shake depends on the animator found here.
		animator = guiController.GetComponent<ImpulseAndAngleController>().mainCamAnimator;
		mainCam = GameObject.Find("Main Camera");
	}
	
	public void StopShakeCamera(){
		animator.enabled = false;
		mainCam.transform.localPosition = startCamPos;

	}
	
	// Explosion effect
	public void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "Ball"){
			explosionPos = transform.position;
		// Every collider within radius 7 is collected, and each one with a rigidbody gets an
		// impulse that weakens with distance and is lifted by an upward modifier of 1.
		Collider[] cols = Physics.OverlapSphere(explosionPos, radius);
                        
                        // Find rigidbodies that are touching the explosion
                        	
			for(int i = 0; i < cols.Length; i++){
                               if (cols[i] != null && cols[i].rigidbody)
                                       cols[i].rigidbody.AddExplosionForce(explPower, explosionPos,
                                                                      radius, 1.0f, ForceMode.Impulse);
			}
			Instantiate(exposionPrefab, transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);
			
			// changing GameObject to exploded GameObject
			redCan.renderer.enabled = false;
			explodedRedCan.renderer.enabled = true;
			 			
			rigidbody.AddExplosionForce(explPower, explosionPos, radius, 1.0f, ForceMode.Impulse);
			audio.PlayOneShot(explSound);
			animator.enabled = true;
			
			// The shake animation runs for 1.1 seconds of game time before StopShakeCamera
			// disables it.
			Invoke("StopShakeCamera", 1.1f);
		}
	
	}
}
