/*
 * Drives one level's session: while the runner is alive it turns distance into a six-digit padded
 * score, and each frame it keeps the outfit icon and the rescued-worker label in step with the
 * runner. Escape goes to CallPause, which toggles the pause menu while the runner lives and ends
 * the run once it is dead. Pause owns the pausado flag and the time scale. Ending a run updates
 * the stored totals and the high score, reports to analytics and achievements, then shows the
 * game-over screen with time frozen.
 */
using UnityEngine.UI;
using UnityEngine;

public class GameManager : MonoBehaviour {

	public string codigoGoogleAnalytics;
	public GameObject pauseMenu;

	public Text puntuacion; 

	public GameObject finalScoreGO;

	public Text finalScore;

	public GameObject newHiScore;

	public ControladorRunner player;

	public audioFiles audioFile;

	[SerializeField]
	public int puntos;

	public AnimatorOverrideController animatorGeneralNPC;

	public int obrerosSalvados = 0;

	float metros = 0;

	public float runspeed;

	public Sprite[] spriteRopa2UpOrdenados;

	public Sprite[] spriteRopa1UpOrdenados;

	public Sprite[] spriteRopaSirArthurOrdenados;

	public Image currentSprite;

	public Text saved;

	bool pausado = false;

	public static GameManager instance;

	//NUEVOS

	public string[] npcList;

	public string[] characterOutfits;

	void Awake(){

		instance = this;

		AndroidGoogleAnalytics.instance.SendView ("Nivel 1");

		AndroidGoogleAnalytics.instance.SendEvent ("Datos curiosos", "Partidas", "Numero de partidas jugadas.", 1);

	}
	
	// Use this for initialization
	void Start () {

		player = GameObject.FindGameObjectWithTag("Player").GetComponent<ControladorRunner>();

		// The first icon is the two-life outfit, and extraJumps is the index, so each sprite array
		// needs an entry for every value extraJumps can take.
		currentSprite.sprite = spriteRopa2UpOrdenados[player.extraJumps];

	}

	void LateUpdate() {

		// Armour mode takes priority, because the later branches skip when sirArthurMode is set;
		// outside armour mode, a vidaPlayer other than 1 or 2 keeps the previous sprite.
		if (player.sirArthurMode)
		{

			currentSprite.sprite = spriteRopaSirArthurOrdenados[player.extraJumps];

		}


		if (player.vidaPlayer == 2 && !player.sirArthurMode) {

			currentSprite.sprite = spriteRopa2UpOrdenados[player.extraJumps];

		}

		if (player.vidaPlayer == 1 && !player.sirArthurMode) {

			currentSprite.sprite = spriteRopa1UpOrdenados[player.extraJumps];

		}
        

		saved.text = obrerosSalvados.ToString ();


	}

	public void ViewHiScore(){

		GooglePlayManager.instance.showLeaderBoardById("YOUR_LEADERBOARD_ID");
		Debug.Log ("Abriendo HiScores");
	}

	public void AbrirLogros() {
		
		GooglePlayManager.instance.showAchievementsUI ();
		
		Debug.Log ("Abriendo Logros");
		
	}
	
	/// <summary>
	/// When the player is dead, this finishes the run once, when the game-over screen is not up yet,
	/// instead of toggling the pause menu.
	/// </summary>
	public void CallPause () {

		//El player esta muerto.
		if (!player.AskIfIsAlive() && !finalScoreGO.activeSelf) {
		
			int h = PlayerPrefs.GetInt ("HiScore");

			int s = PlayerPrefs.GetInt ("Saved");

			// Saved is a running total across runs, so the check below uses that total: 45 stored
			// plus 7 now gives 52, which unlocks the achievement.
			PlayerPrefs.SetInt ("Saved", s + obrerosSalvados);

			AndroidGoogleAnalytics.instance.SendEvent ("Datos curioswos", "Workers Saved", "Obreros salvados en total.", obrerosSalvados);

			AndroidGoogleAnalytics.instance.SendEvent ("Datos curioswos", "Total Meters", "total meters runned.", puntos);

			if (PlayerPrefs.GetInt("Saved") >= 50) {

				HoF_achievementManager.instance.UnlockAchievement ("Work-Friendly");

			}

			// Only a strictly lower score keeps the old record, so a run that equals it takes the
			// else branch and is stored and submitted again.
			if (h > puntos) {

				finalScore.text = puntuacion.text;

			} else {

				// A stored zero counts as no earlier record, so the first finished run sets a
				// record without unlocking the beat-it achievement.
				if (PlayerPrefs.GetInt("HiScore") != 0) {

					HoF_achievementManager.instance.UnlockAchievement ("Beat it");

				}

				finalScore.text = puntuacion.text;

				PlayerPrefs.SetInt ("HiScore", puntos);

				GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID",PlayerPrefs.GetInt("HiScore"));

				newHiScore.SetActive(true);

			}
				
			// The game-over screen is activated before Pause, and its activeSelf is what keeps
			// this branch from running again on a later Escape press.
			finalScoreGO.SetActive (true);

			finalScoreGO.GetComponent<gameOverMenu>().DisableUI ();

			Pause ();
		
	
		} else if (player.AskIfIsAlive()) {

			//Si el juego esta en Pausa
			if (pausado == true) {

				this.pauseMenu.SetActive (false);

				this.pauseMenu.GetComponent<pauseMenu>().EnableUI();

				Pause ();

			} else {

				this.pauseMenu.SetActive (true);	

				this.pauseMenu.GetComponent<pauseMenu>().DisableUI();

				Pause ();

			}
		}
	}

	public void Pause(){
		
		// Resuming needs a live runner, so once the runner is dead and the game is paused neither
		// branch runs and the freeze stays.
		if (pausado && player.AskIfIsAlive ()) {
			
			Time.timeScale = 1;
			
			this.audio.Play ();
			
			pausado = false;
			
		} else if (!pausado) {
			
			Time.timeScale = 0.0000001f;
			
			this.audio.PlayOneShot(this.audioFile.closeSound,audioFile.volumenSFXImportantes);
			
			this.audio.Pause ();
			
			pausado = true;
			
		
		}
		
	}

	void Update () {

		if (Input.GetKeyUp (KeyCode.Escape)) {

			CallPause();

            

        }

		if (player.AskIfIsAlive()) {

			runspeed = player.ReturnCurrentSpeed ();

			// Distance uses runningSpeed, not the runspeed copied above. At most one point is
			// added per frame, and the remainder carries over: at 0.3 units a frame the counter
			// reads 0.3, scores and keeps 0.1, then reads 0.4, scores and keeps 0.2.
			metros = metros + (Time.deltaTime * player.runningSpeed);

			if (metros > 0.2f) {
				puntos = puntos + 1;
				
				// Pads the score to six digits, so 42 becomes 000042; a score of seven or more
				// digits matches no branch and the label keeps its old text.
				if (puntos.ToString().Length <= 1) {
					
					puntuacion.text = "00000" + puntos.ToString ();
					
				} else if (puntos.ToString().Length == 2){
					
					puntuacion.text = "0000" + puntos.ToString ();
					
				} else if (puntos.ToString().Length == 3){
					
					puntuacion.text = "000" + puntos.ToString ();
					
				} else if (puntos.ToString().Length == 4){
					
					puntuacion.text = "00" + puntos.ToString ();
					
				} else if (puntos.ToString().Length == 5){
					
					puntuacion.text = "0" + puntos.ToString ();
					
				} else if (puntos.ToString().Length == 6){
					
					puntuacion.text = puntos.ToString ();
					
				}
				
				metros -= 0.2f;
			}
		}
	}

	public bool AskIfPaused(){

		return pausado;

	}

	public void CloseGame () {

		Application.Quit ();

	}

	public void ResetGame(){

		// The time scale is set here directly because Pause only resumes while the runner is
		// alive; Pause then clears pausado if the runner lives, before scene 2 loads.
		Time.timeScale = 1;

		Pause ();

		AndroidGoogleAnalytics.instance.SendEvent ("Datos curiosos", "Retry", "Numero de intentos.", 1);

		Application.LoadLevel (2);
	}

	public void AddWorker(){

		obrerosSalvados = obrerosSalvados + 1;

	}
}
