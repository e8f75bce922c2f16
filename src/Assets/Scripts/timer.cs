/*
 * Counts timeLeft down while GamePlay.GameStart holds, calls getMoreTimePanel on reaching zero,
 * and shows whole seconds each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {

	public static int currentLevel;
	public static float timeLeft;

	private Text time_txt;

	void Start () {

		time_txt = GetComponent<Text> ();
	}

	void Update () {
		if (GamePlay.GameStart && timeLeft > 0) {
			timeLeft -= Time.deltaTime;
			if (timeLeft <= 0) {
				timeLeft = 0;
				((GamePlay) FindObjectOfType (typeof(GamePlay))).getMoreTimePanel ();
			}
		}
		time_txt.text = (int)timeLeft + string.Empty;
	}
}
