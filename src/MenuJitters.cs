/*
 * Calls MoreAnger in the first two physics steps, taking the Jitterbug to its strongest shake
 * without the third call that would bail. Each step, about one in a thousand plays its AudioSource
 * at a pitch from 0.8 to 1.2.
 */
using UnityEngine;

public class MenuJitters : MonoBehaviour {

    public GameObject AudioMan;

    private int warmup;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void FixedUpdate() {
        if (warmup < 2) {
            GetComponent<Jitterbug>().MoreAnger();
            warmup++;
        }
        if (Random.Range(1f, 100f) > 99.9f) {
            GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
            GetComponent<AudioSource>().Play();
        }
    }
}
