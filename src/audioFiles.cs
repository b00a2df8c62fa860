/*
 * Holds the game's audio clips and three volume levels set in the inspector, each kept between 0
 * and 1 by Range. Other components read them, as GameManager's Pause does with closeSound and
 * volumenSFXImportantes.
 */
using System;
using UnityEngine;

public class audioFiles : MonoBehaviour {

	public AudioSource musicSource;
	public AudioClip thankYouClip;
	public AudioClip sonidoSalto;
	public AudioClip sonidoSaltoDoble;
	public AudioClip sonidoVida;
	public AudioClip sonidoMuerte;
	public AudioClip[] sonidosColision;
	public AudioClip sonidoGrounding;
	public AudioClip energySound;
	public AudioClip heavyArmorSound;
	public AudioClip powerUpEnding;
	public AudioClip explosionBomba;
	public AudioClip closeSound;
	public AudioClip pato;
	[ Range(0.0f, 1.0f) ] public float volumenSFX;
	[ Range(0.0f, 1.0f) ] public float volumenSFXImportantes;
	[ Range(0.0f, 1.0f) ] public float volumenMusica;

	public static audioFiles instancia;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
