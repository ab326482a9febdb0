/*
 * Spawns floating cans on a timer: Start schedules the first can, and each CreateCan launches one
 * upward from below the scene, then schedules another for half of its calls.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class AddTimeCansCreator : MonoBehaviour {

	public GameObject canAddTimePrefab;

	private TimeCount timeCount;
	private int firstCreation;

	private void CreateCan () {
		print("!!!!!!$%%!!!");
		GameObject canInst = Instantiate(canAddTimePrefab, new Vector3(0, -10, 55),
		                                 Quaternion.identity) as GameObject;
		canInst.rigidbody.AddForce(Vector3.up * 1.8f, ForceMode.Impulse);
		canInst.rigidbody.AddRelativeTorque(Vector3.left * 0.03f, ForceMode.Impulse);

		int _createAgain = Random.Range(0, 2);
		if (_createAgain == 0) Invoke("CreateCan", 21.6f);
	}

	// Use this for initialization
	void Start () {
		timeCount = gameObject.GetComponent<TimeCount>();
		// Integer Range excludes its upper bound, so firstCreation is 25 to 44 and the first can
		// comes after 60 to 105.6 seconds.
		firstCreation = Random.Range(25, 45);
		Invoke("CreateCan", firstCreation * 2.4f);
	}
}
