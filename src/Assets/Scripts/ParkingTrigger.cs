/*
 * Tells GamePlay.enemyDown once when the player car enters; the static parked flag, cleared in
 * Start, blocks repeats.
 */
using UnityEngine;

public class ParkingTrigger : MonoBehaviour {

	public static GameObject PlayerCar;
	public static bool parked;

	void Start () {

		parked = false;
	}

	void OnTriggerEnter(Collider collider ){

		if (collider.gameObject == PlayerCar && !parked) {
			parked = true;
			((GamePlay) FindObjectOfType (typeof(GamePlay))).enemyDown ();
		}
	}
}
