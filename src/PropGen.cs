using UnityEngine;

/// <summary>
/// Spawns one random level block at this position, once, in Start.
/// </summary>
public class PropGen : MonoBehaviour {

	
	public bool afectaSpeedPlayer;
	
	//Aqui references los distintos prefabs de bloques de nivel.
	public GameObject[] blockList;

	public float tiempoMin = 1F;
	public float tiempoMax = 2F;

	//Probabilidad con la que va salir un vacío - Puede salir un vacio en la generacion?
	public bool puedeSerVacio;
	public int probabilidadDeVacio=60;
	ControladorRunner red;

	void Start () {
	
		Generate();

	
	}
	
	void Generate(){

		if(puedeSerVacio == true){
			
			// 0..99. With probabilidadDeVacio at 60 a block appears 40% of the time; 0 always
			// spawns and 100 never does.
			int prob = Random.Range(0,100);
			

			if(prob >= probabilidadDeVacio){
				
				Debug.Log(blockList.Length);
				Instantiate(blockList[Random.Range(0, blockList.Length)], transform.position, transform.rotation);
				
			}else Debug.Log("Not today");


		}else
		{
			// blockList must not be empty.
			Instantiate(blockList[Random.Range(0, blockList.Length)], transform.position, transform.rotation);
		}
	
	}

}
