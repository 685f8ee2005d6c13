using UnityEngine;
using UnityEngine.SceneManagement;

public class goToMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    public void Menu() {
        // Loads Menu directly, without the fade that FadeDriver uses.
        SceneManager.LoadScene("Menu");
    }

    // Update is called once per frame
    void Update () {
		
	}
}
