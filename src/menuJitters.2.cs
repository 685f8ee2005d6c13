using UnityEngine;

/// <summary>
/// Differs from MenuJitters only by letter case; this one has no behavior.
/// </summary>
public class menuJitters : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
