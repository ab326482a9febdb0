/*
 * Plays btnSound once on this object's AudioSource when PlayBtnSound is called.
 */
using UnityEngine;

public class BtnClickSound : MonoBehaviour {

	public AudioClip btnSound;
	
	public void PlayBtnSound() {
		audio.PlayOneShot(btnSound);
	}
}
