/*
 * Ten seconds after ImpulseAndAngleController.startShootTime, gives the rigidbody one impulse of 6
 * along world z. Setting that time to 1 marks the push done until a new shot time is stored.
 */
using UnityEngine;

public class StayBallAtLevelBug : MonoBehaviour 
{
	float startShootTime;
	private ImpulseAndAngleController impulseAndAngleCtrlAccess;
	
	public virtual void Start()
	{
		impulseAndAngleCtrlAccess = GetComponent<ImpulseAndAngleController>();
	}
	
	public virtual void Update()
	{
		startShootTime = ImpulseAndAngleController.startShootTime;
		if(Time.time >= startShootTime + 10 && startShootTime != 1)
		{
			rigidbody.AddForceAtPosition(new Vector3(0, 0, 6f), transform.position, ForceMode.Impulse);
			ImpulseAndAngleController.startShootTime = 1;
		}
	}
}
