/*
 * Update queues a destroy every frame, so the object goes about time seconds after its first
 * Update.
 */
using UnityEngine;

public class DestroyAfterTime : MonoBehaviour {

	public float time;

	private void DestroyCurObject () {
		Destroy(gameObject);
	}
	
	void Update () {
		Invoke("DestroyCurObject", time);
	}
}
