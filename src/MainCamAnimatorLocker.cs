/*
 * Lets the camera's shake Animator run for shakeAnimTime (0.8 s in TargetsCrusher, else 2 s), then
 * disables it and puts the camera back at startCamPos. StopShakeCamera re-arms startLocking, so
 * while the Animator component exists this reset repeats every shakeAnimTime.
 */
using UnityEngine;

public class MainCamAnimatorLocker : MonoBehaviour {

	private Animator animator;
	private Vector3 startCamPos = new Vector3(0f, 4.34234f, 0f);
	private float shakeAnimTime;
	private bool startLocking = true;


	private void StopShakeCamera()
	{
	
		animator.enabled = false;
		gameObject.transform.localPosition = startCamPos;
		startLocking = true;
	}
	
	// Use this for initialization
	void Start () 
	{
		animator = gameObject.GetComponent<Animator>();

		if(Application.loadedLevelName == "TargetsCrusher")
		{
			shakeAnimTime = 0.8f;
		} else
		{
			shakeAnimTime = 2F;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(animator && startLocking)
		{
	      	Invoke("StopShakeCamera",shakeAnimTime);
			startLocking = false;
		}
	}
}
