/*
 * Each frame, destroys its own game object once M_Game.cansInLevel reaches zero, logging the
 * object's name.
 */
using UnityEngine;

public class InteriorToolsDeactivator : MonoBehaviour 
{
	public virtual void Update()
	{
		DestroyTool();
	}
	public virtual void DestroyTool()
	{
		if(M_Game.cansInLevel == 0)
		{
			Destroy(gameObject);
			print("Tool " + gameObject.name + " destroyed");
		}
	}
}
