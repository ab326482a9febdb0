/*
 * Destroys its game object timeOut seconds after Awake, first detaching the children when
 * detachChildren is set so they remain.
 */
using UnityEngine;

public class TimedObjectDestructor : MonoBehaviour 
{
	public virtual void Awake()
	{
		Invoke("DestroyNow", timeOut);
	}
	
	public float timeOut = 1.0f;
	public bool detachChildren = false;
    
	public virtual void DestroyNow()
	{
		if(detachChildren)
		{
			transform.DetachChildren();
		}
		DestroyObject(gameObject);
	}
}
