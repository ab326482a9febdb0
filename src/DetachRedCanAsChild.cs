using UnityEngine;

public class DetachRedCanAsChild : MonoBehaviour {
	
	private void OnCollisionEnter(Collision collision) {
	
		// Runs once per can: after the first hit it is no longer kinematic, so later hits skip
		// this.
		if (transform.rigidbody.isKinematic) { 
			// Detaches this can alone; a can beside it stays on the parent until it is hit.
			transform.parent = null;
			transform.rigidbody.isKinematic = false;
			print("RedCan is not kinematic");
		}  
	}
}
