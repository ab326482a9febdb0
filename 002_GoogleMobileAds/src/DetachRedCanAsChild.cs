using UnityEngine;

public class DetachRedCanAsChild : MonoBehaviour {
	
	private void OnCollisionEnter(Collision collision) {
	
		// Runs once per can: after the first hit it is no longer kinematic, so later hits skip
		// this.
		if (transform.rigidbody.isKinematic) { 
			// Detaches every child of the parent, not just this can.
			transform.parent.DetachChildren();
			transform.rigidbody.isKinematic = false;
			print("RedCan is not kinematic");
		}  
	}
}
