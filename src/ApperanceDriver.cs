/*
 * Shows or hides an object through its Animator's inTransit and overrideInst flags, either by
 * letting the state machine transition or by jumping straight to a named state.
 */
using UnityEngine;

public class ApperanceDriver : MonoBehaviour {

    private Animator anim;

    // Use this for initialization
    void Start() {
        anim = GetComponent<Animator>();
    }

    public void Apper() {
        anim.SetBool("inTransit", true);
    }

    public void Vanish() {
        anim.SetBool("overrideInst", false);
        anim.SetBool("inTransit", true);
    }

    public void ApperNow() {
        anim.SetBool("inTransit", true);
        // Starts the Vanish state at normalized time 0, so a repeated call replays it at once.
        anim.Play("Base Layer.Vanish", -1, 0f);
    }

    public void VanishNow() {
        anim.SetBool("inTransit", false);
        anim.Play("Base Layer.NotExist", -1, 0f);
    }

    public void EndSlide() {
        anim.SetBool("inTransit", false);
    }

    // Update is called once per frame
    void Update() {

    }
}
