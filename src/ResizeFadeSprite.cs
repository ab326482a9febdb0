/*
 * On its first Update it sizes the fade sprite to 1.6 times the camera's pixel size, and never
 * again. For example, a 1280×720 camera gives a 2048×1152 sprite.
 */
using UnityEngine;

public class ResizeFadeSprite : MonoBehaviour {

	 public Camera cam;
	 public GameObject fadeSprite;
	 private bool isResizeCompl;
	
	private void ResizeFadeSpr()
	{
		if(!isResizeCompl)
		{			
			int width  = Mathf.FloorToInt(cam.pixelWidth);
			int height = Mathf.FloorToInt(cam.pixelHeight);

			fadeSprite.GetComponent<UISprite>().width = Mathf.FloorToInt(width*1.6f);
			fadeSprite.GetComponent<UISprite>().height = Mathf.FloorToInt(height*1.6f);
				
				isResizeCompl = true;
		}

	}


	// Update is called once per frame
	void Update () 
	{
		ResizeFadeSpr();
	
	}
}
