/*
 * Plays the click clip through the AudioSource that RequireComponent adds beside it.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class MySoundManager : MonoBehaviour {
	public AudioClip SoundClick;

	public void PlaySoundClick() {
		GetComponent<AudioSource>().PlayOneShot(SoundClick);
	}
}
