using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeDriver : MonoBehaviour {

    /// <summary>
    /// 0 quit, 1 Menu, 2 GameFloor, 3 GameOver; FadeOut sets it before FadeChoice runs.
    /// </summary>
    int choice;

	// Use this for initialization
	void Start () {
		
	}

    //Fade from Black
    //Invoked from canvasFade Animation End
    public void FadeIn() {
        this.gameObject.SetActive(false);
    }

    //Fade to Black
    public void FadeOut(int fadeChoice) {
        choice = fadeChoice;
    }

    public void StartGame() {
        for (int ind = 0; ind < 4; ind++) {
            // Adds BadCarR0-3 and BadCarL0-3 to the spawn pool; these objects must exist in the
            // scene.
            GameObject.Find("BadCarR" + ind).GetComponent<FeedMe>().WantToPark();
            GameObject.Find("BadCarL" + ind).GetComponent<FeedMe>().WantToPark();
        }
    }

    public void FadeChoice() {
        //Quit Switch
        if (choice == 0) {
            // Application.Quit has no effect in the editor.
            Application.Quit();
        }

        //Menu Switch
        if (choice == 1) {
            SceneManager.LoadScene("Menu");
            return;
        }

        //Game Switch
        if (choice == 2) {
            SceneManager.LoadScene("GameFloor");
            return;
        }

        //GameOver Switch
        if (choice == 3) {
            SceneManager.LoadScene("GameOver");
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
