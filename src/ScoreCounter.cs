using UnityEngine;

/// <summary>
/// The money earned: each delivery adds its pay.
/// </summary>
public class ScoreCounter : MonoBehaviour {

    public float pay = 1f;

    private float score;

    public void AddScore() {
        score += pay;
    }

    public float returnScore() {
        return score;
    }
}
