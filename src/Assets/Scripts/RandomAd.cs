/*
 * Picks a number from 0 to 7 whenever AdLoaded is cleared.
 */
using UnityEngine;

public class RandomAd : MonoBehaviour {

	public static bool AdLoaded;
	public static int AdNumber;

	void Update () {
		if (AdLoaded == false) {
			AdNumber = Random.Range (0, 8);
			AdLoaded = true;
		}
	}
}
