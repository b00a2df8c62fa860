/*
 * Fills the game-over screen from stored preferences and lets the player retry. Awake and OnEnable
 * refresh the high score, a random quote and the saved total. OnEnable also schedules a one-time
 * play-again notification and runs a rate-us countdown kept in the rated preference. Retry comes
 * from the C key or AceptarTactil and goes through GameManager.ResetGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameOverMenu : MonoBehaviour {

	bool aceptar = false;

	public GameObject hud;

	public GameObject metros;

	public GameObject saved;

	public GameObject pause;

	public Text labelHIScore;

	public Text salvados;

	public RandomQuotes quotes;

	public string rateText;

	public string rateUrl;


	void Start () {
	
	}

	public void Awake(){

		labelHIScore.text = "HI-SCORE:" + PlayerPrefs.GetInt ("HiScore");

		quotes.RandomizeQuote ();

		salvados.text = PlayerPrefs.GetInt ("Saved").ToString ();

	}

	public void OnEnable(){

		labelHIScore.text = "HI-SCORE:" + PlayerPrefs.GetInt ("HiScore");
		
		quotes.RandomizeQuote ();
		
		salvados.text = PlayerPrefs.GetInt ("Saved").ToString ();

		// The flag is set right after scheduling, so the two-hour reminder is scheduled only once
		// while that preference stays set.
		if (PlayerPrefs.GetInt("PlayAgainNotification") == 0) {

			AndroidNotificationManager.instance.ScheduleLocalNotification ("Helmets On Fire", "Your last high score was " + PlayerPrefs.GetInt ("HiScore") + " can you beat yourself?You may earn a cookie!"

			                 //7200 seg = 2 horas.
			                , 3600 * 2);

			PlayerPrefs.SetInt("PlayAgainNotification",1);

		}

		if (PlayerPrefs.GetInt ("rated") == 0) {

			AndroidRateUsPopUp rateUs = AndroidRateUsPopUp.Create("Rate Us", rateText, rateUrl);
			rateUs.OnComplete += onRatePopUpClose;

		}

		// Counts down after a remind: the callback stores 5, the next five enables lower it to 0,
		// and the sixth shows the pop-up again. Rated stores -1, which matches neither check, and
		// declined stores 0, which shows the pop-up on the next enable.
		if (PlayerPrefs.GetInt ("rated") <= 5 && PlayerPrefs.GetInt("rated") >= 1){

			PlayerPrefs.SetInt("rated",PlayerPrefs.GetInt("rated") - 1);

		}
	}

	void onRatePopUpClose(AndroidDialogResult result) {
		switch(result) {
			case AndroidDialogResult.RATED:
				Debug.Log ("Rate button pressed");
				PlayerPrefs.SetInt("rated",-1);
				break;
			case AndroidDialogResult.REMIND:
				Debug.Log ("Remind button pressed");
				PlayerPrefs.SetInt("rated",5);
				break;
			case AndroidDialogResult.DECLINED:
				Debug.Log ("Decline button pressed");
				PlayerPrefs.SetInt("rated",0);
				break;
		}
	}

	public void DisableUI(){

		hud.SetActive (false);

		metros.SetActive (false);

		saved.SetActive (false);

		pause.SetActive (false);

	}

	public void EnableUI(){

		hud.SetActive (true);

		metros.SetActive (true);

		saved.SetActive (true);

		pause.SetActive (true);

	}
	
	// Update is called once per frame
	public void Update () {
	
		if (this.gameObject.activeSelf == true) {

			if (Input.GetKeyDown(KeyCode.C) || aceptar == true) {

				GameManager.instance.ResetGame();

				aceptar = false;
			}

		}
	}

	public void AceptarTactil(){

		if (this.gameObject.activeSelf == true) {
		
			aceptar = true;
			
		}

	}
}
