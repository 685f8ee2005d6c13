using UnityEngine;

public class ChimneyTalk : MonoBehaviour {

    // Use this for initialization
    void Start() {

    }

    /// <summary>
    /// true starts the smoking animation and false stops it; Clock sets it as orders are queued and
    /// finished.
    /// </summary>
    public void SetSmoking(bool chimney) {
        gameObject.GetComponent<Animator>().SetBool("smoking", chimney);
    }

    // Update is called once per frame
    void Update() {

    }
}
