/*
 * Destroys any ball, target board or can that collides with this object, disabling its Animator
 * first, so each such object must have one.
 */
using UnityEngine;

public class DestroyTargetTrigger : MonoBehaviour {


	private void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "Ball" || collision.gameObject.tag == "TargetBoard" ||
		    collision.gameObject.tag == "Can") {
			collision.gameObject.GetComponent<Animator>().enabled = false;
			Destroy(collision.gameObject);
		}
	}
}
