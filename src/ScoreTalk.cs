/*
 * Adds to the score counter, then shows the score plus the loss counter's bonus minus 5 as dollars
 * with two decimals, and replays the scoreUpdate animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreTalk : MonoBehaviour {

    public GameObject scoreC;
    public GameObject loserC;

    private Text text;
    private Animator anim;

    // Use this for initialization
    void Start() {
        text = GetComponent<Text>();
        anim = GetComponent<Animator>();
    }

    public void UpdateScore() {
        scoreC.GetComponent<ScoreCounter>().AddScore();
        float tempScore = scoreC.GetComponent<ScoreCounter>().returnScore();
        float bonus = loserC.GetComponent<lossCounter>().returnGoods();
        // Score 12 with bonus 3 shows "$10.00".
        tempScore += bonus - 5f;
        text.text = "$" + tempScore.ToString("F2");
        anim.Play("Base Layer.scoreUpdate");
    }

    // Update is called once per frame
    void Update() {

    }
}
