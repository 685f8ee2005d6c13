using UnityEngine;

public class CarAnimDriver : MonoBehaviour {

    private Animator anim;

    // Use this for initialization
    void Start() {
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// inTransit stays true until EndSlide clears it; both Arrive and Leave set it.
    /// </summary>
    public void StartSlide() {
        anim.SetBool("inTransit", true);
    }

    public void EndSlide() {
        anim.SetBool("inTransit", false);
    }

    // Update is called once per frame
    void Update() {

    }
}
