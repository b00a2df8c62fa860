/*
 * Plays jump and landing sounds for the intro runner and spawns smoke on landing.
 */
using UnityEngine.UI;
using UnityEngine;

public class runnerCinematica : MonoBehaviour {

	public GameObject prefabHumo;

	public AudioClip sonidoSalto;

	public AudioClip sonidoSuelo;

	public void SpawnHumo(){

		audio.PlayOneShot (sonidoSuelo,0.4f);

		// The prefab's own position is subtracted, so it acts as an offset from this object.
		Instantiate(prefabHumo,this.transform.position - prefabHumo.transform.position,prefabHumo.transform.rotation);

	}

	public void JumpSound(){

		audio.PlayOneShot (sonidoSalto,0.4f);

	}

}
