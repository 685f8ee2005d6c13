using UnityEngine;

public class MouseCursorCar : MonoBehaviour {

	public Texture2D[] cursor;
	
	// Use this for initialization
	void Start () {		
	}

    /// <summary>
    /// FeedMe calls this on every state change; order wins over eat, and eat over apologize.
    /// </summary>
    public void UpdateState() {
		if (GetComponent<FeedMe>().readCanOrder()) {
        }
		else if (GetComponent<FeedMe>().readCanEat()) {
        }
		else if (GetComponent<FeedMe>().readCanApologize()) {
        }
        else {
        }
    }
}
