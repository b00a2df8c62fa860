/*
 * Loads the scene at build index 2 when CargarLevel is called.
 */
using UnityEngine;

public class loadLevelForIntro : MonoBehaviour {

	public void CargarLevel(){

		Application.LoadLevel (2);

	}

}
