using UnityEngine;
using UnityEngine.UI;

public class backCanvasDriver : MonoBehaviour {

	public GameObject bigButton;

	// Use this for initialization
	void Start () {
		
	}

	//Hide Menu
	//Invoked from canvasFade Animation End
	public void HideBackground () {
        // Only deactivates the button; it stays in the scene.
        bigButton.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
