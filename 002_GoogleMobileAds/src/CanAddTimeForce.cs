using UnityEngine;

/// <summary>
/// Applies a steady upward push each frame, working against gravity so the can drifts slowly.
/// </summary>
public class CanAddTimeForce : MonoBehaviour {

	void Update () {
		gameObject.rigidbody.AddForce(Vector3.up * 1.4f);
	}
}
