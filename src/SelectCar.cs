/*
 * Tints the material of the car's CarSelect child through _ColorTint: olive yellow when selected,
 * fully transparent black when not. Start sets the unselected tint.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {

    private Renderer outlineRend;
    private Color deSelect;
    private Color select = new Color(0.5f, 0.5f, 0f);

    // Use this for initialization
    void Start() {
        outlineRend = gameObject.transform.Find("CarSelect").GetComponent<Renderer>();
        deSelect = new Color(0f, 0f, 0f, 0f);
        outlineRend.material.SetColor("_ColorTint", deSelect);
    }

    public void Select() {
        outlineRend.material.SetColor("_ColorTint", select);
    }

    public void DeSelect() {
        outlineRend.material.SetColor("_ColorTint", deSelect);
    }

    // Update is called once per frame
    void Update() {

    }
}
