using UnityEngine;

public class DinerBubbleTalk : MonoBehaviour {

    // Use this for initialization
    void Start() {

    }

    /// <summary>
    /// The bagReady flag follows Clock's bagReady; the bubble bounces only while a bag waits.
    /// </summary>
    public void ShutUp() {
        gameObject.GetComponent<BubbleBounce>().Cease();
        gameObject.GetComponent<Animator>().SetBool("bagReady", false);
    }

    public void Yell() {
        gameObject.GetComponent<BubbleBounce>().Begin();
        gameObject.GetComponent<Animator>().SetBool("bagReady", true);
    }

    // Update is called once per frame
    void Update() {

    }
}
