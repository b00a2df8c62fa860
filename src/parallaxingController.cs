/*
 * Spawns a fresh copy of one of three parallax layer prefabs at spawnPoint, chosen by the tag
 * string passed to Spawn. A string that matches none of the three tags spawns nothing.
 */
using UnityEngine;

public class parallaxingController : MonoBehaviour {
	
	public Transform spawnPoint;

	public GameObject fondo;

	public GameObject capa3;
	public GameObject capa2;
	public GameObject capa1;

	public void Spawn(string capa)
	{
		if(capa == "Plano3Parallax")
		{
			Debug.Log("Parallax3 Spawned");
			Instantiate(capa3, spawnPoint.position, capa3.transform.rotation);
		}
		
		if(capa == "Plano2Parallax")
		{
			Debug.Log("Parallax2 Spawned");
			Instantiate(capa2, spawnPoint.position, capa2.transform.rotation);
		}
		
		if(capa == "Plano1Parallax")
		{
			Debug.Log("Parallax1 Spawned");
			Instantiate(capa1, spawnPoint.position, capa1.transform.rotation);
		}
	}

		
}
