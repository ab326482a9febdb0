/*
 * Shows or hides the target object through NGUITools.SetActive when buttons call these methods.
 */
using UnityEngine;

public class SetActivePanel : MonoBehaviour {

	public GameObject target;

	public void Activate()
	{
		NGUITools.SetActive(target,true);
	}

	public void Deactivate()
	{
		NGUITools.SetActive(target,false);
	}
}
