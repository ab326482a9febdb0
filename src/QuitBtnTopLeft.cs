/*
 * Quits the application when a button calls Quit; this does nothing in the editor.
 */
using UnityEngine;

public class QuitBtnTopLeft : MonoBehaviour {

	public void Quit()
	{
		Application.Quit();
	}
}
