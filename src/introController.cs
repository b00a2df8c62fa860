/*
 * Serves the intro cinematic: its public methods play sound effects, vibrate the device, show the
 * captain and sphinx windows, enable the runner and the fade panel, and set animator flags, while
 * dialogueTrigger calls CloseWindow and EnterSphinx. Each show method keeps its own flag, so a
 * second call does nothing. SkipIntro jumps straight to scene index 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class introController : MonoBehaviour {

	public Animator animacion;

	public GameObject ventanaCapitan;
	public GameObject ventanaSphinx;

	public GameObject runnerPrefab;

	public GameObject prefabVentanaNegra;

	public AudioClip sonidoMartillazo;
	public AudioClip sonidoExplosion;
	public AudioClip sonidoRayoMuerte;
	public AudioClip sonidoJump;
	public AudioClip landingCinematica;

	bool chiefSpeaking;

	bool sphinxSpeaking;

	bool runnerOnline = false;

	bool risaOn = false;

	public void ChiefSpeaking () {

		if (chiefSpeaking == true) {

			return;

		}

		ventanaCapitan.SetActive (true);

		chiefSpeaking = true;
		
	}

	public void EmpezarAReir(){

		if (!risaOn) {

			// Plays this object's AudioSource clip only the first time, since risaOn is never
			// cleared here.
			audio.Play();

			risaOn = true;
		}

	}

	public void SkipIntro(){

		Application.LoadLevel (2);

	}

	public void SoltarJumpSound(){
	
		audio.PlayOneShot(sonidoJump,0.5f);
	
	}

	public void SoltarLanding(){

		audio.PlayOneShot (landingCinematica,1f);
	}

	public void Vibrar(){

		Handheld.Vibrate ();

	}

	public void EsphinxSpeaking () {
	
		if (sphinxSpeaking == true) {

			return;

		}
	
		ventanaSphinx.SetActive (true);

		sphinxSpeaking = true;
	}

	public void GoRunnerGo () {

		if (runnerOnline == true){

			return;

		}

		runnerPrefab.SetActive (true);

		runnerOnline = true;

	}

	public void EnterSphinx(){

		animacion.SetBool ("EsfingeExplosion", true);

	}

	public void Martillazo(){

		audio.PlayOneShot (sonidoMartillazo,0.3f);

	}

	public void DeathRay(){

		audio.PlayOneShot (sonidoRayoMuerte,0.3f);
	}

	public void Explosion(){

		audio.PlayOneShot (sonidoExplosion,0.4f);

	}

	public void CloseWindow(){

		// If both windows are active, the captain's closes first; only closing the sphinx window
		// also sets StartTheKilling on the main animator.
		if(ventanaCapitan != null && ventanaCapitan.activeInHierarchy) {

			ventanaCapitan.GetComponent<Animator>().SetBool("close",true);

			ventanaCapitan.GetComponent<dialogueTrigger>().CloseLabel();



		}else if(ventanaSphinx != null && ventanaSphinx.gameObject.activeInHierarchy) {

			ventanaSphinx.GetComponent<Animator>().SetBool("close",true);

			ventanaSphinx.GetComponent<dialogueTrigger>().CloseLabel();
			
			animacion.SetBool ("StartTheKilling",true);
			
		}

	}

	public void EnableFadeIn(){

		prefabVentanaNegra.SetActive (true);

	}
	
}
