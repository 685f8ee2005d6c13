/*
 * Holds the car cursor textures, assigned in the Inspector.
 */
using UnityEngine;

public partial class MouseCursorCar : MonoBehaviour {

	public Texture2D[] cursor;
}
