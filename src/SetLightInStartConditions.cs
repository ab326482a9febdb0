/*
 * Every frame, while a level is cleared with PlayerPrefs StartNextLevel at 1 or the game is over,
 * restores lights by object name. The directional light gets white and a fixed rotation;
 * Spotlight1 gets white only.
 */
using UnityEngine;

public class SetLightInStartConditions : MonoBehaviour 
{
	Vector3 dirLightStartRot = new Vector3(1.688891f, 351.2489f, 11.71217f);
	Color dirLightStartColor = new Color(1, 1, 1, 1);
	Light myLight;
	
	public virtual void Start()
	{
		myLight = gameObject.GetComponent<Light>();
	}
	
	public virtual void Update()
	{
		SetStartConditions();
	}
	
	public virtual void SetStartConditions()
	{
		if(M_Game.cansInLevel == 0 && PlayerPrefs.GetInt("StartNextLevel") == 1  || GameOverScript.gameOver)
		{
			if(gameObject.name == "Directional light")
			{
				myLight.color = dirLightStartColor;
				transform.rotation = Quaternion.Euler(dirLightStartRot);
				print("Direction Ligt set in start conditions");
			}
			else if(gameObject.name == "Spotlight1")
				myLight.color = dirLightStartColor;
		}
	}
}
