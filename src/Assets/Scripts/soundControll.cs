/*
 * sound_ must run first; muteSound then toggles that AudioSource's mute.
 */
using UnityEngine;

public class soundControll : MonoBehaviour {

	private AudioSource sound;

	public void sound_()
	{
		sound = GetComponent<AudioSource>();
		sound.mute = false;
	}

	public void muteSound()
	{
		sound.mute = !sound.mute;
	}
}
