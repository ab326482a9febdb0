/*
 * Removes this object on the first frame that M_Game.cansInLevel reads zero.
 */
using UnityEngine;
using System;

[Serializable]
public class DestroyMayatnik : MonoBehaviour {

	public void Update () {
		if (M_Game.cansInLevel == 0)
			Destroy (gameObject);
	}
}
