/*
 * Pulses a bubble's scale between 1 and bigLimit while growth is nonzero, shifting it diagonally
 * so it grows away from its anchor. Begin starts the pulse, and Cease restores the start scale and
 * the offset from the parent captured in Start.
 */
using UnityEngine;

public class BubbleBounce : MonoBehaviour {

    public float bigLimit = 1.25f;
    public float posOffset = 0.35f;
    public float growthV = 0.001f;

    private Transform tf;
    private float startSize;
    private Vector3 diagonal = new Vector3(1.0f, 1.0f, 0f);
    private Vector3 parenDist;
    private float growth;

    // Use this for initialization
    void Start() {
        tf = gameObject.transform;
        growth = 0f;
        startSize = tf.localScale.x;
        parenDist = tf.position - tf.parent.position;
    }

    public void Begin() {
        // Only starts from rest, so Begin during a pulse keeps the current direction.
        if (growth == 0)
            growth = growthV;
    }

    public void Cease() {
        growth = 0;
        tf.localScale = Vector3.one * startSize;
        tf.position = tf.parent.position + parenDist;
    }

    // Update is called once per frame
    void Update() {
        tf.localScale = tf.localScale + (Vector3.one * growth);

        tf.position = tf.position + (diagonal * growth * posOffset);

        // Direction flips after the step has been applied, so the scale slightly overshoots; with
        // growthV 0.001 it turns on the first frame past 1.25 and shrinks back toward 1.
        if (tf.localScale.x < 1f && growth < 0) {
            growth = growth * -1f;
            return;
        }
        if (tf.localScale.x > bigLimit && growth > 0) {
            growth = growth * -1f;
            return;
        }

    }
}
