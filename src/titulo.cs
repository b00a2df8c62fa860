/*
 * Runs the title screen. Start begins downloading a news text and fills the high-score and saved
 * labels from stored preferences. Update copies the download into the news label once it
 * completes, and StartGame hides the menu widgets and starts the intro animation. The leaderboard
 * and achievement buttons go through GooglePlayManager, while the store button only shows a
 * message.
 */
using UnityEngine.UI;
using UnityEngine;

public class titulo : MonoBehaviour {

	public AudioClip powerOn;
	public Image labelTouch;

	public Animator animator;

	public GameObject skipLabel;

	public GameObject btnWorkDepot;

	public GameObject btnMissions;

	public Text labelHIScore;

	public GameObject logros;

	public Text salvados;

	public Text news;

	// Esta va a ser la URL del texto que vamos a llamar desde el servidor web.
	public string urlTXT = "http://news-server.example/hof/news.txt";

	public GameObject latestNewsGO;

	public GameObject savedGO;

	public GameObject botonLeaderboard;

	public WWW web;

	private bool mWeb;

	void Start () {

		// The request runs in the background, and Update polls it instead of waiting here.
		web = new WWW(urlTXT);

		labelHIScore.text = "HI SCORE: " + PlayerPrefs.GetInt ("HiScore");

		salvados.text = PlayerPrefs.GetInt ("Saved").ToString ();
	}

	public void TriggerSoundTitle(){
	
		audio.PlayOneShot (powerOn);
	} 

	public void EnableLabelTouch(){

		labelTouch.enabled = true;

		labelTouch.GetComponent<Animator> ().enabled = true;

	}

	public void AbrirPuntuacion(){

		GooglePlayManager.instance.showLeaderBoardById("YOUR_LEADERBOARD_ID");

		Debug.Log ("Abriendo HiScores");
	}

	public void AbrirLogros() {

		GooglePlayManager.instance.showAchievementsUI ();
		
		Debug.Log ("Abriendo Logros");

	}


	public void StartGame () {

		// Hides this object's own renderer along with the menu objects below.
		renderer.enabled = false;

		skipLabel.gameObject.SetActive (true);

		animator.SetBool ("StartGame",true);

		labelTouch.gameObject.SetActive (false);

		btnMissions.gameObject.SetActive (false);

		btnWorkDepot.gameObject.SetActive (false);

		botonLeaderboard.gameObject.SetActive (false);

		labelHIScore.gameObject.SetActive (false);

		logros.gameObject.SetActive (false);

		savedGO.gameObject.SetActive (false);

		latestNewsGO.gameObject.SetActive (false);

	}

	public void WorkDepot(){

		// Mostrar ventana que estamos trabajando en la tienda.

		AndroidMessage.Create ("UNDER CONSTRUCTION","The store is under construction at the moment, we have our best monkey working on it!");

	}

	public void Update(){

		// mWeb makes the copy happen once, so later frames don't overwrite the label.
		if (web.isDone && !mWeb) {
			
			news.text = web.text;
			mWeb = true;
			
		}
	}

}
