/*
 * Builds the level endlessly ahead of the camera. Each frame, Update checks whether the camera is
 * within six units of the next spawn x, and if so Generar places one randomly chosen scaffold
 * prefab there at a fixed height and moves that x forward. The spawn x starts at 6, so the first
 * piece appears once the camera reaches x 0.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public class NewGenerator : MonoBehaviour {
	
	private int penalizacionNextBloque = 0;
	
	private int posPrimerBloque = 6;
	
	private int ultimaPosicionDeBloque = 0;
	
	private int posicionEnY = -3;

	public GameObject andamio10x8;

	public GameObject vigaSostenida4x2;

	public GameObject andamio10x8conViga;

	public GameObject andamio10x8Alternate;

	public GameObject andamioConTubos;

	public GameObject andamioBaseXL;

	private int seleccionAleatoria;
	

	private GameObject camara;

	private bool puedeCrear = true;
	
	void Start () {

		ultimaPosicionDeBloque = posPrimerBloque; 

		camara = GameObject.Find ("Main Camera");
		
	}
	
	void Update () {

		//Esto le añade la posicion del ultimo bloque creado a la coordenada x de la camara.
		//Tambien le añade al ultimo blogue creado un poco mas de cada bloque en x para que la camara tenga tiempo de cargar el proximo objeto.

		if (camara.transform.position.x >= ultimaPosicionDeBloque - 6 && puedeCrear){
			
			puedeCrear = false;
			
			seleccionAleatoria = UnityEngine.Random.Range (1,16);

			Generar(seleccionAleatoria);

		}

	}

	/// <summary>
	/// The roll is 1 to 15, because integer Range excludes its upper bound. Rolls of 6 and 15 match
	/// no branch, so nothing is placed, the spawn x stays put, and the next frame rolls again. The
	/// other rolls give weights of 5 for the plain scaffold, 3 for the XL base, 2 for the tubes and
	/// 1 each for the rest.
	/// </summary>
	void Generar (int aleatorio){

		if (aleatorio >= 1 && aleatorio < 6){
			
			Instantiate(andamio10x8,new Vector3(ultimaPosicionDeBloque,posicionEnY,0),this.transform.rotation);

			// Moves the spawn x on by 2 or 3 units; the tube and XL pieces add 2 more, for 4 or 5.
			ultimaPosicionDeBloque = ultimaPosicionDeBloque + UnityEngine.Random.Range (2,4);

		}

		if (aleatorio >= 7 && aleatorio < 8){
			
			// Only the beam is raised, by 0 or 1, so it sits at y -3 or -2.
			Instantiate(vigaSostenida4x2,new Vector3(ultimaPosicionDeBloque,posicionEnY + UnityEngine.Random.Range (0,2),0),this.transform.rotation);
			
			ultimaPosicionDeBloque = ultimaPosicionDeBloque + UnityEngine.Random.Range (2,4);
			
		}

		if (aleatorio >= 8 && aleatorio < 9){
			
			Instantiate(andamio10x8conViga,new Vector3(ultimaPosicionDeBloque,posicionEnY,0),this.transform.rotation);
			
			ultimaPosicionDeBloque = ultimaPosicionDeBloque + UnityEngine.Random.Range (2,4);
			
		}

		if (aleatorio >= 9 && aleatorio < 10){
			
			Instantiate(andamio10x8Alternate,new Vector3(ultimaPosicionDeBloque,posicionEnY,0),this.transform.rotation);
			
			ultimaPosicionDeBloque = ultimaPosicionDeBloque + UnityEngine.Random.Range (2,4);
			
		}

		if (aleatorio >= 10 && aleatorio < 12){
			
			Instantiate(andamioConTubos,new Vector3(ultimaPosicionDeBloque,posicionEnY,0),this.transform.rotation);
			
			ultimaPosicionDeBloque = ultimaPosicionDeBloque + UnityEngine.Random.Range (2,4) + 2;
			
		}

		if (aleatorio >= 12 && aleatorio < 15){
			
			Instantiate(andamioBaseXL,new Vector3(ultimaPosicionDeBloque,posicionEnY,0),this.transform.rotation);
			
			ultimaPosicionDeBloque = ultimaPosicionDeBloque + UnityEngine.Random.Range (2,4) + 2;
			
		}

		puedeCrear = true;

	}
}
