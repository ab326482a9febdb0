/*
 * Checks collisions for the Ball tag and takes no action on either outcome.
 */
using UnityEngine;

public class ContactParticlesToBoard : MonoBehaviour {

	void OnCollisionEnter	(Collision collision) {
		if (collision.gameObject.tag == "Ball") {
		}
	}
}
