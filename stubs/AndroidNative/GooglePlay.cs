// Stand-in for the phone plug-in's Play Games service (sign-in, leaderboards, achievements). The
// sign-in succeeds; loads answer a frame later, as the phone does; the service remembers what was
// submitted, unlocked and incremented in this run.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public GP_GamesActivityResultCodes code;
}

public class GooglePlayResult
{
	public bool isSuccess;
	public string message = "";
}

public class GPAchievement
{
	public string id, name, description = "";
	public GPAchievementType type;
	public GPAchievementState state = GPAchievementState.STATE_REVEALED;
	public int currentSteps, totalSteps;
}

public class GPScore
{
	public long score;
}

public class GPLeaderBoard
{
	internal long best;

	// A run's scores are the player's own and recent, so every span and collection holds the best.
	public GPScore GetCurrentPlayerScore(GPBoardTimeSpan span, GPCollectionType collection) => new GPScore { score = best };
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	public void connect()
	{
		Debug.Log("Play Games: connecting");
		StartCoroutine(Answer());
	}

	IEnumerator Answer()
	{
		yield return null;
		ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult { IsSuccess = true, code = GP_GamesActivityResultCodes.RESULT_OK });
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public static event Action<GooglePlayResult> ActionLeaderboardsLoaded;
	public static event Action<GooglePlayResult> ActionAchievementsLoaded;

	public readonly Dictionary<string, GPAchievement> achievements = new Dictionary<string, GPAchievement>();
	readonly Dictionary<string, GPLeaderBoard> boards = new Dictionary<string, GPLeaderBoard>();

	public void loadLeaderBoards() => StartCoroutine(Loaded(true));

	public void loadAchievements() => StartCoroutine(Loaded(false));

	IEnumerator Loaded(bool leaderboards)
	{
		yield return null;
		var result = new GooglePlayResult { isSuccess = true };
		if (leaderboards) ActionLeaderboardsLoaded?.Invoke(result);
		else ActionAchievementsLoaded?.Invoke(result);
	}

	public GPLeaderBoard GetLeaderBoard(string id) => boards.TryGetValue(id, out GPLeaderBoard board) ? board : null;

	public void SubmitScoreById(string id, long score)
	{
		if (!boards.TryGetValue(id, out GPLeaderBoard board)) boards[id] = board = new GPLeaderBoard();
		board.best = Math.Max(board.best, score);
		Debug.Log("Play Games: score " + score + " submitted to " + id);
	}

	GPAchievement Achievement(string id)
	{
		if (!achievements.TryGetValue(id, out GPAchievement a)) achievements[id] = a = new GPAchievement { id = id, name = id };
		return a;
	}

	public GPAchievement GetAchievement(string id) => achievements.TryGetValue(id, out GPAchievement a) ? a : null;

	public void UnlockAchievementById(string id)
	{
		GPAchievement a = Achievement(id);
		if (a.state == GPAchievementState.STATE_UNLOCKED) return;
		a.state = GPAchievementState.STATE_UNLOCKED;
		Debug.Log("Play Games: achievement unlocked " + id);
	}

	/// <summary>
	/// Steps are added without limit and the achievement is never unlocked here, unlike Play Games,
	/// which caps the steps at the total and unlocks the achievement.
	/// </summary>
	public void incrementAchievementById(string id, int steps)
	{
		GPAchievement a = Achievement(id);
		a.type = GPAchievementType.TYPE_INCREMENTAL;
		a.currentSteps += steps;
		Debug.Log("Play Games: achievement " + id + " at " + a.currentSteps + " steps");
	}

	/// <summary>
	/// Only logs here; Play Games opens its leaderboard screen.
	/// </summary>
	public void showLeaderBoardById(string id)
	{
		GPLeaderBoard board = GetLeaderBoard(id);
		Debug.Log("Play Games leaderboard " + id + ": " + (board == null ? "no score yet" : board.best.ToString()));
	}

	public void showAchievementsUI()
	{
		Debug.Log("Play Games achievements: " + achievements.Count);
		foreach (GPAchievement a in achievements.Values) Debug.Log("  " + a.id + " " + a.state + " " + a.currentSteps);
	}
}
