using UnityEngine;

public class testGUISliderQuad : MonoBehaviour 
{
	public Texture2D texture;
	float xPos;
	float yPos;
	float xStartPos;
	float xFinishPos;
	bool dirToFinish;
	float slideStartTime;
 	
	/// <summary>
	/// Slides a texture across and back, each way over 4 s from the time that slide began.
	/// </summary>
	public virtual void OnGUI()
	{
		dirToFinish = GetDirection(xStartPos, xFinishPos);
		
		if(dirToFinish)
		{
			xPos = Mathf.Lerp(xStartPos, xFinishPos, (Time.time - slideStartTime)/4);
			
		}
		if(!dirToFinish)
		{
			xPos = Mathf.Lerp(xFinishPos, xStartPos, (Time.time - slideStartTime)/4);
		}
		
		GUI.Label(new Rect(xPos, yPos, 100, 100), texture);
	}
	
	/// <summary>
	/// Reads Screen once the engine has made the component, as a constructor may not.
	/// </summary>
	public virtual void Awake()
	{
		yPos = Screen.width/2 - 50;
		xFinishPos = Screen.width;
	}

	/// <summary>
	/// The parameters are ignored; the fields are compared instead. Between the bounds it keeps the
	/// direction, and a turn starts the time of the next slide.
	/// </summary>
	public virtual bool GetDirection(float startPoint, float finishPoint)
	{
		bool toFinish = dirToFinish;
		if(xPos < xStartPos || xPos == xStartPos)
			toFinish = true;
		else if(xPos == xFinishPos || xPos > xFinishPos)
			toFinish = false;
		if(toFinish != dirToFinish)
			slideStartTime = Time.time;
		return toFinish;
	}
}
