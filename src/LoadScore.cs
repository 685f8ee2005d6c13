using UnityEngine;
using UnityEngine.UI;

public class LoadScore : MonoBehaviour {

    // Use this for initialization
    void Start() {
        // Needs an object named Courier holding a ScoreKeeper.
        float tempScore = GameObject.Find("Courier").GetComponent<ScoreKeeper>().ReadScore();
        GetComponent<Text>().text = "$" + tempScore.ToString("F2");
    }

    // Update is called once per frame
    void Update() {

    }
}
