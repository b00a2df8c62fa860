/*
 * On Start, connects to Google Play, starts analytics with a menu screen view, initialises push
 * notifications and resets the PlayAgainNotification preference. When the connection succeeds, it
 * subscribes to the leaderboard and achievement load events and requests both loads. Each handler
 * unsubscribes itself on entry, so it runs once, then logs the loaded data or shows an error
 * dialog.
 */
using UnityEngine;
using System.Collections.Generic;


public class Inicializador : MonoBehaviour
{

	private bool mSaving;

	void Start()
	{

		GooglePlayConnection.instance.connect ();
		GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;

		AndroidGoogleAnalytics.instance.StartTracking ();
		AndroidGoogleAnalytics.instance.SendView ("Menu Principal");

		InitGameThriveNotifications();

		// A stored 1 is reset to 0. A missing key reads as 0 and is left unset.
		if(PlayerPrefs.GetInt("PlayAgainNotification")==1){
			PlayerPrefs.SetInt("PlayAgainNotification",0);
		}
}

	void ActionConnectionResultReceived (GooglePlayConnectionResult result) {
		// Unsubscribing first means a later connection does not call this again.
		GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;

		if(result.IsSuccess) {
			Debug.Log("Connected!");

			// Each handler is subscribed before its load is requested, so a result raised during
			// the request is not missed.
			GooglePlayManager.ActionLeaderboardsLoaded += OnLeaderBoardsLoaded;


			GooglePlayManager.instance.loadLeaderBoards();

			GooglePlayManager.ActionAchievementsLoaded += OnAchivmentsLoaded;
			GooglePlayManager.instance.loadAchievements();

		} else {
			Debug.Log("Cnnection failed with code: " + result.code.ToString()); 
		}
	}


	public void InitGameThriveNotifications() {
		GameThrive.Init(AndroidNativeSettings.Instance.GameThriveAppID, AndroidNativeSettings.Instance.GCM_SenderId, HandleNotification);
	}
		
	private void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive){

		if(additionalData != null){

			if(!isActive && additionalData.ContainsKey("playAgain")){
				
					message = "Let's run!";
			}

		}
	}

	void OnAchivmentsLoaded(GooglePlayResult result) {
		GooglePlayManager.ActionAchievementsLoaded -= OnAchivmentsLoaded;
		
		if(result.isSuccess) {
			
			// Walks the keys of the achievements collection and looks each one up again through
			// GetAchievement to log its fields.
			foreach(string key in GooglePlayManager.instance.achievements.Keys) {
				GPAchievement ach =	GooglePlayManager.instance.GetAchievement(key);	

				
				Debug.Log(ach.id);
				Debug.Log(ach.name);
				Debug.Log(ach.description);
				Debug.Log(ach.type);
				Debug.Log(ach.state);
				Debug.Log(ach.currentSteps);
				Debug.Log(ach.totalSteps);
			}
			
			
			
			Debug.Log("Total Achievements:" + GooglePlayManager.instance.achievements.Count.ToString());
		} else {
			AndroidMessage.Create("Error on loading achievements, our monkeys returned the error: ", result.message);
		}
	}


	void OnLeaderBoardsLoaded(GooglePlayResult result) {
		GooglePlayManager.ActionLeaderboardsLoaded -= OnLeaderBoardsLoaded;
		
		
		if(result.isSuccess) {

			// The leaderboard is looked up twice. A null result ends the handler before any score
			// is read.
			if(GooglePlayManager.instance.GetLeaderBoard ("YOUR_LEADERBOARD_ID") == null)
			{
				Debug.Log ("Leader boards loaded YOUR_LEADERBOARD_ID not found in leader boards list");
				return;
			}
			
			GPLeaderBoard _mainLB = GooglePlayManager.instance.GetLeaderBoard ("YOUR_LEADERBOARD_ID");
			// Reads the current player's all-time global entry.
			long newscore = _mainLB.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME,GPCollectionType.GLOBAL).score;
			Debug.Log("YOUR_LEADERBOARD_IDscore " +  newscore.ToString());
			
		} else {
			AndroidMessage.Create("Error on loading leaderboards, our monkeys returned the error: ", result.message);
		}


	}
		
	
}
