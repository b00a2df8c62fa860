/*
 * Backs the pause menu. Awake and OnEnable refresh the stored high score and saved total each time
 * it opens. GameManager.CallPause calls DisableUI when the menu opens and EnableUI when it closes,
 * hiding and restoring the four HUD objects. Its leaderboard and achievement buttons use Unity's
 * Social API.
 */
using UnityEngine.UI;
using UnityEngine;

public class pauseMenu : MonoBehaviour {

	public GameObject hud;
	
	public GameObject metros;
	
	public GameObject saved;
	
	public GameObject pause;

	public Text labelHIScore;

	public Text salvados;
	
	void Start () {
		
	}

	public void Awake(){

		labelHIScore.text = "HI SCORE: " + PlayerPrefs.GetInt("HiScore");

		salvados.text = PlayerPrefs.GetInt ("Saved").ToString ();

	}

	public void OnEnable(){
		

		labelHIScore.text = "HI SCORE: " + PlayerPrefs.GetInt("HiScore");

		salvados.text = PlayerPrefs.GetInt ("Saved").ToString ();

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

	public void ViewHiScore(){

		Social.ShowLeaderboardUI();

		Debug.Log ("Abriendo HiScores");
	}

	public void AbrirLogros() {
		
		Social.ShowAchievementsUI ();

		Debug.Log ("Abriendo Logros");
		
	}

	public void CloseGame () {
		
		Application.Quit ();
		
	}



}
