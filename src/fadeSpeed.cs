/*
 * Sets the fade Animator's choice bool to true; nothing here clears it.
 */
using UnityEngine;

public class fadeSpeed : MonoBehaviour {

	public Animator fade;
	
	//Fade to Black
	public void fadeVar () {
		fade.SetBool("choice", true);
	}
}
