/*
 * Shows the held bag's number as "# n" in this object's Text and slides the parent's BagTalk panel
 * in or out. onScreen pairs each slide-in with one slide-out, so while shown, UpdateOrder changes
 * neither the text nor the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagNumTalk : MonoBehaviour {

    private GameObject daddy;

    private bool onScreen;

    private void Start() {
        onScreen = false;
        daddy = gameObject.transform.parent.gameObject;
    }

    public void UpdateOrder(int currOrder) {
        if (!onScreen) {
            GetComponent<Text>().text = "# " + currOrder;
            daddy.GetComponent<BagTalk>().StartSlide();
            onScreen = true;
        }
    }

    public void HideOrder() {
        if (onScreen) {
            daddy.GetComponent<BagTalk>().StartSlide();
            onScreen = false;
        }
    }

    // Update is called once per frame
    void Update() {

    }

}
