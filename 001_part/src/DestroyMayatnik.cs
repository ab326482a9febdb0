/*
 * Removes this object on the first frame that b.cansInLevel reads zero.
 */
using UnityEngine;
using System;

[Serializable]
public class DestroyMayatnik : MonoBehaviour {

	public void Update () {
		if (b.cansInLevel == 0)
			Destroy (gameObject);
	}
}
