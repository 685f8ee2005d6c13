using UnityEngine;

public class chooseTutorial : MonoBehaviour {

    public GameObject pText;
    public GameObject tutorial4a;
    public GameObject tutorial4b;

	// Use this for initialization
	void Start () {
		
	}

    public void doTut() {

        // Non-Windows players see tutorial page 4b in place of 4a.
        if (Application.platform != RuntimePlatform.WindowsPlayer) {
            tutorial4a.SetActive(false);
            tutorial4b.SetActive(true);
        }

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
