using UnityEngine;

public class BagTalk : MonoBehaviour {

    public GameObject audioMan;

    // Use this for initialization
    void Start() {

    }

    /// <summary>
    /// The same slide is used for showing and for hiding; the sound is skipped if the bag clip is
    /// already playing.
    /// </summary>
    public void StartSlide() {
        audioMan.GetComponent<SoundScript>().Play("Bag");
        GetComponent<Animator>().SetBool("inTransit", true);
    }

    public void EndSlide() {
        GetComponent<Animator>().SetBool("inTransit", false);
    }

    // Update is called once per frame
    void Update() {

    }
}
