/*
 * Disables the AudioSource on each car in cars.
 */
using UnityEngine;

public class KillTheHonk : MonoBehaviour {

	public GameObject[] cars;

	public void Stop () {
		foreach (GameObject car in cars) {
			car.GetComponent<AudioSource>().enabled = false;
		}
	}
}
