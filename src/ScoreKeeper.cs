using UnityEngine;
using UnityEngine.UI;

public class ScoreKeeper : MonoBehaviour {

    public GameObject scoreT;
    public GameObject loserT;

    // Use this for initialization
    void Start() {

    }

    public float ReadScore() {
        float score = (scoreT.GetComponent<ScoreCounter>().returnScore());
        float bonus = (loserT.GetComponent<lossCounter>().returnGoods());
        // Same formula as ScoreTalk: score plus loss bonus minus 5, so 12 + 3 - 5 = 10.
        return (score + bonus - 5f);

    }

    // Update is called once per frame
    void Update() {

    }
}
