using UnityEngine.UI;
using UnityEngine;

public class logoFenviTra : MonoBehaviour {

	public AudioClip trueno;

	public void DispararTrueno(){

		audio.PlayOneShot (trueno,0.2f);

	}

	/// <summary>
	/// Forces music on before loading scene index 1.
	/// </summary>
	public void LoadMenu(){

		//Simulando que el music status esta en on.
		PlayerPrefs.SetInt ("MusicStatus", 1);

		Application.LoadLevel(1);
	}
}
