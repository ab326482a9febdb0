using UnityEngine;

/// <summary>
/// Applies a steady upward push each physics step, working against gravity so the can drifts slowly.
/// </summary>
public class CanAddTimeForce : MonoBehaviour {

	void FixedUpdate () {
		gameObject.rigidbody.AddForce(Vector3.up * 1.4f);
	}
}
