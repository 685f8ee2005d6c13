using UnityEngine;

/// <summary>
/// Gives an arriving car a new random colour, so a car reused from the spawn pool looks new.
/// </summary>
public class NewPaint : MonoBehaviour {

    public void SetPaint() {
        GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value);
    }
}
