/*
 * Start and Update are empty, so this component has no effect.
 */
using UnityEngine;

public class ReloadLvlInAwake : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}
