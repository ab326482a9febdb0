using UnityEngine;

public class testGUISliderQuad : MonoBehaviour 
{
	public Texture2D texture;
	float xPos;
	float yPos;
	float xStartPos;
	float xFinishPos;
	bool dirToFinish;
 	
	/// <summary>
	/// Slides a texture across using Time.time, so the position depends on time since launch, not
	/// since the slide began.
	/// </summary>
	public virtual void OnGUI()
	{
		dirToFinish = GetDirection(xStartPos, xFinishPos);
		
		if(dirToFinish)
		{
			xPos = xStartPos;
			xPos = Mathf.Lerp(xStartPos, xFinishPos, Time.time/4);
			
		}
		if(!dirToFinish)
		{
			xPos = xFinishPos;
			xPos = Mathf.Lerp(xStartPos, xFinishPos, -Time.time/4);
		}
		
		GUI.Label(new Rect(xPos, yPos, 100, 100), texture);
	}
	
	/// <summary>
	/// This reads Screen in a MonoBehaviour constructor, which Unity may call off the main thread.
	/// </summary>
	public testGUISliderQuad()
	{
		yPos = Screen.width/2 - 50;
		xFinishPos = Screen.width;
	}

	/// <summary>
	/// The parameters are ignored; the fields are compared instead. Between the bounds it returns
	/// false.
	/// </summary>
	public virtual bool GetDirection(float startPoint, float finishPoint)
	{
		bool myBool = default(bool);
		if(xPos < xStartPos || xPos == xStartPos)
			myBool = true;
		else if(xPos == xFinishPos || xPos > xFinishPos)
			myBool = false;
		return myBool;
	}
}
