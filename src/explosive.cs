using UnityEngine.UI;
using UnityEngine;

public class explosive : MonoBehaviour {

	// Variable que referencia al script de DestroyAfterAnim.

	public DestroyAfterAnim destroyer;

	public Animator animador;

	void Start () {
	
	}

	/// <summary>
	/// The destroyer is enabled only after the explode animation is triggered.
	/// </summary>
	public void Explode(){

		animador.SetBool ("explode",true);

		destroyer.enabled = true;
	}
}
