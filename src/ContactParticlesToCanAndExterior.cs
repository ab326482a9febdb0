/*
 * Reacts when a ball strikes this object. A can plays one of three random hit clips, and the blue
 * can clone also spawns smoke at the contact point. Exterior and wood-box surfaces play the wall
 * clip and spawn smoke, while the object named WoodPlane1 only plays the wall clip.
 */
using UnityEngine;
using System;

// Script attached to can prefab
// can prefab contains tags and audio source

[Serializable]
public class ContactParticlesToCanAndExterior : MonoBehaviour{
	
	public Transform smokePrefab;
	public AudioClip hitCanSound1;
	public AudioClip hitCanSound2;
	public AudioClip hitCanSound3;
	public AudioClip hitWallSound;
	
	public void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Ball"){
		ContactPoint contact = collision.contacts[0];
		if (this.gameObject.tag == "Can"){
			// Range with int arguments excludes the upper bound, so playSound is 0, 1 or 2 and
			// exactly one clip plays.
			int playSound = UnityEngine.Random.Range (0,3);
			if (playSound == 0){
				audio.PlayOneShot(hitCanSound1);
			}
			if (playSound == 1){
				audio.PlayOneShot(hitCanSound2);
			}
			if (playSound == 2){
				audio.PlayOneShot(hitCanSound3);
			}
			
			if (this.gameObject.name == "CanBlue(Clone)"){
			// The smoke is turned so that its up axis follows the contact normal and points away
			// from the struck surface.
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 pos = contact.point;
			GameObject.Instantiate(smokePrefab, pos, rot);
			}
		}
		else if (this.gameObject.tag == "Exterior" || this.gameObject.tag == "WoodBox"){ //WoodBox
			
			audio.PlayOneShot(hitWallSound);	// play hit sound
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 pos = contact.point;
			GameObject.Instantiate(smokePrefab, pos, rot);
		}
		else if (this.gameObject.name == "WoodPlane1"){ //WoodPlane1
		
			audio.PlayOneShot(hitWallSound);	// play hit sound
		}
	}
  }
}
