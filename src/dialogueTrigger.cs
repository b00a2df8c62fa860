/*
 * Steps a dialogue window through up to two text labels with the C key, using the object's
 * BoxCollider2D as a gate: a press counts only while the collider is enabled. NextLabel disables
 * the collider and WaitingForPress enables it again, so the window advances once per cycle. On the
 * last label, a press closes the window through introController.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class dialogueTrigger : MonoBehaviour {

	public Text labelToStart;
	public Text label2;
	public string funcionOnClick;
	public AudioClip sonidoVentanaAbrir;
	public AudioClip sonidoVentanaCerrar;
	public introController intrC;
	public int numeroDeLabels = 1;
	bool helpWait = true;

	public void StartDialogue () {

		labelToStart.gameObject.SetActive (true);
	
	}

	public void Update(){

		if (Input.GetKeyDown(KeyCode.C)){

			// numeroDeLabels counts the labels still to show; NextLabel lowers it by one, and at 0
			// or below no branch runs.
			if (numeroDeLabels > 1 && this.gameObject.GetComponent<BoxCollider2D>().enabled) {
				
				NextLabel ();
				
				StartCoroutine (Espera ());


			} else if (numeroDeLabels == 1 && this.gameObject.GetComponent<BoxCollider2D>().enabled) {

				intrC.CloseWindow ();

				CloseLabel ();

				return;

			}

		}

	}

	public void CallSphinx(){

		intrC.EnterSphinx ();
	}

	IEnumerator Espera(){

		helpWait = true;

		yield return new WaitForSeconds(0.3f);

		helpWait = false;

	}

	public void WaitingForPress(){

		this.gameObject.GetComponent<Animator> ().SetBool ("waitingForNextLabel",false);
		
		this.gameObject.GetComponent<Animator> ().SetBool ("waitingForPress",true);

		this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
	}

	public void NextLabel(){

		this.gameObject.GetComponent<Animator> ().SetBool ("waitingForPress",false);

		this.gameObject.GetComponent<Animator> ().SetBool ("waitingForNextLabel",true);

		numeroDeLabels -= 1;

		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

		// There are only two labels, so further NextLabel calls leave label2 showing.
		labelToStart.gameObject.SetActive (false);
		label2.gameObject.SetActive (true);

	}

	public void CloseLabel(){

		labelToStart.gameObject.SetActive (false);
		label2.gameObject.SetActive (false);

	}

	public void PlaySoundCerrar(){

		this.audio.PlayOneShot (sonidoVentanaCerrar);
	}

	public void PlaySonidoAbrir(){

		this.audio.PlayOneShot (sonidoVentanaAbrir);

	}
}
