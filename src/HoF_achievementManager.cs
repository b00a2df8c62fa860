/*
 * Turns achievement names into Google Play unlocks and increments through GooglePlayManager, and
 * checks two conditions itself: the start of a session in Start, and in Update a dead runner whose
 * score is 50 or less.
 */
using UnityEngine;

public class HoF_achievementManager : MonoBehaviour {

	public GameManager helmetsOnFireGM;

	public ControladorRunner runner;

	public static HoF_achievementManager instance;

	void Awake(){
		
		instance = this;
		
	}

	// Use this for initialization
	void Start () {

		//Helmet ready - Start de partida.
		UnlockAchievement ("Helmet Ready");


	}

	void Update () {

		// This runs every frame while the condition holds, so after such a death the unlock call
		// repeats each frame instead of once.
		if (runner.AskIfIsAlive () == false && helmetsOnFireGM.puntos <= 50) {

			UnlockAchievement ("Really?");

		}
	}

	/// <summary>
	/// Each call advances both incremental achievements by one step, so the two progress together.
	/// </summary>
	public void IncrementarPatos(){

		Debug.Log ("Patos Incrementados");

		//Ducks (1)
		//Ducks (10)
		GooglePlayManager.instance.incrementAchievementById ("YOUR_ACHIEVEMENT_ID_DUCKS_1",1);

		GooglePlayManager.instance.incrementAchievementById ("YOUR_ACHIEVEMENT_ID_DUCKS_10",1);

	}

	/// <summary>
	/// Compares the name with exact, case-sensitive string equality against a fixed set; any other
	/// name is ignored without error.
	/// </summary>
	public void UnlockAchievement(string nombreDelLogro){

		if (nombreDelLogro == "Helmet Ready") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_HELMET_READY");

		} else if (nombreDelLogro == "Really?") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_REALLY");

		} else if (nombreDelLogro == "Beat it") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_BEAT_IT");

		} else if (nombreDelLogro == "Work-Friendly") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_WORK_FRIENDLY");

		} else if (nombreDelLogro == "Lightning") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_LIGHTNING");

		} else if (nombreDelLogro == "Let it go") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_LET_IT_GO");

		} else if (nombreDelLogro == "Arthur will be proud") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_ARTHUR");

		} else if (nombreDelLogro == "It's super effective") {

			GooglePlayManager.instance.UnlockAchievementById ("YOUR_ACHIEVEMENT_ID_SUPER_EFFECTIVE");

		}


	}
}
