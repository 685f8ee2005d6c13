using UnityEngine;

public class FindAndKill : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    public void KillTheTunes() {
        // Needs an object named JukeBox with DontKillMe on it; starts that object's fade-out.
        GameObject.Find("JukeBox").GetComponent<DontKillMe>().KillMusic();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
