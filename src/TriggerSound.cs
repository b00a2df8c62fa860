/*
 * Plays the sfx clip once on this object's audio source.
 */
using UnityEngine;

public class TriggerSound : MonoBehaviour {

	public AudioClip sfx;

	public void Play()
	{
		audio.PlayOneShot(sfx);
	}

}
