/*
 * Lets a sign be knocked over and reset: any collision makes it physical and pushes it forward,
 * and 1.5 seconds later it is made kinematic, hidden and moved back to the pose saved in Start.
 */
using UnityEngine;

public class SignRigidbodyActivator : MonoBehaviour {

	private Vector3 myStartPos;
	private Quaternion myStartRot;

	void Start () {
		myStartPos = this.transform.position;
		myStartRot = this.transform.rotation;
	}

	private void OnCollisionEnter (Collision collision) {
		rigidbody.isKinematic = false;
		rigidbody.AddForceAtPosition(Vector3.forward * 0.25f, rigidbody.transform.position, ForceMode.Impulse);
		Invoke("ReturnToStartPos", 1.5f);
	}

	private void ReturnToStartPos () {
		rigidbody.isKinematic = true;
		this.gameObject.SetActive(false);
		this.transform.position = myStartPos;
		this.transform.rotation = myStartRot;
	}
}
