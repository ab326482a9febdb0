/*
 * Sways the light each frame by writing the same cosine value into the y and then the z component
 * of its local rotation quaternion; with speed 1 the value runs between -0.05 and 0.05.
 */
using UnityEngine;
using System;

[Serializable]
public class DirectLightRotation : MonoBehaviour {
	
	float speed;
	
	public DirectLightRotation(){
		speed = 1.0f;
	}

	public void Update (){
		// old trigonometric func
		// despide fact that const variable 1f here we can change it to set more sharp
		float x = Mathf.Cos(Time.time*speed) * 0.05f; 
		Quaternion rotation = transform.localRotation;
		rotation.y = x;
		transform.localRotation = rotation;
	
		float x2 = Mathf.Cos(Time.time*speed) * 0.05f; 
		Quaternion rotation2 = transform.localRotation;
		rotation2.z = x2;
		transform.localRotation = rotation2;
	}
}
