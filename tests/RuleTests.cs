/*
 * Drives a runner game through the Game helper, which loads a level, advances time, spawns
 * pickups, presses keys and kills the runner, and then checks scores, speed, health, jumps, stored
 * PlayerPrefs, popups and generated pieces. Each test sets state first, then runs frames, then
 * asserts. Achievement unlocks are checked through Game.Count. Over gives the stored-record tests
 * one shared path to the game over screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules the jobs rest on.
public class RuleTests
{
	// A dead runner's game over with these stored values, this score and these workers saved.
	static GameManager Over(int hiScore, int saved, int points, int workers)
	{
		Game.Load(2);
		PlayerPrefs.SetInt("HiScore", hiScore);
		PlayerPrefs.SetInt("Saved", saved);
		Game.Run(0.1f);
		Game.Kill();
		GameManager manager = GameManager.instance;
		// The score and workers are set after death and before CallPause, so the game over screen
		// records these values. As the pause test shows, CallPause while dead brings up game over,
		// not the pause menu.
		manager.puntos = points;
		manager.obrerosSalvados = workers;
		manager.CallPause();
		return manager;
	}

	[Fact]
	public void ScoreCountsAPointEachFifthOfAUnitInSixDigits()
	{
		Game.Load(2);
		// With a zero multiplier, points come only from time: 2 s at five points a second gives 19
		// or 20, depending on where the frames fall.
		Game.Runner.multiplicadorVelocidad = 0;
		GameManager manager = GameManager.instance;
		Game.Run(2);
		Assert.InRange(manager.puntos, 19, 20);
		// 41 plus 0.2 s gives 42 or 43, and the text is padded to six digits, as in "000042".
		manager.puntos = 41;
		Game.Run(0.2f);
		Assert.InRange(manager.puntos, 42, 43);
		Assert.Equal("0000" + manager.puntos, manager.puntuacion.text);
		// 99999 plus one point becomes 100000, which fills six digits with no padding.
		manager.puntos = 99999;
		Game.Run(0.2f);
		Assert.Equal(manager.puntos.ToString(), manager.puntuacion.text);
		string shown = manager.puntuacion.text;
		// Past six digits the text is not updated and keeps its last value.
		manager.puntos = 999999;
		Game.Run(0.2f);
		Assert.Equal(shown, manager.puntuacion.text);
	}

	[Fact]
	public void SpeedStopsAtItsCapsAndLightningUnlocksOnce()
	{
		Game.Load(2, 7);
		ControladorRunner runner = Game.Runner;
		runner.sirArthurMode = true;
		// 4.99 climbs to the cap of 5 and stops there.
		runner.runningSpeed = 4.99f;
		Game.Run(1);
		Assert.InRange(runner.runningSpeed, 5f, 5.01f);
		// At 2100 points a speed of 4 is left as it is.
		GameManager.instance.puntos = 2100;
		runner.runningSpeed = 4;
		Game.Run(1);
		Assert.Equal(4f, runner.runningSpeed);
		// At 2502 points, 12.9 climbs to the cap of 13. Lightning unlocks only after the cap is
		// reached, not within the first 0.1 s, and it unlocks once.
		GameManager.instance.puntos = 2502;
		runner.runningSpeed = 12.9f;
		Game.Run(0.1f);
		Assert.Equal(0, Game.Count("unlocked YOUR_ACHIEVEMENT_ID_LIGHTNING"));
		Game.Run(1);
		Assert.InRange(runner.runningSpeed, 13f, 13.02f);
		Assert.Equal(1, Game.Count("unlocked YOUR_ACHIEVEMENT_ID_LIGHTNING"));
	}

	[Fact]
	public void HealthFallsToDeathUnlessArmored()
	{
		Game.Load(2);
		Game.Run(0.5f);
		ControladorRunner runner = Game.Runner;
		runner.runningSpeed = 0;
		// At full health of 2 a 1UP changes nothing and logs "Nothing happens".
		Game.Spawn("1UP");
		Assert.Equal(2, runner.vidaPlayer);
		Assert.Contains("Nothing happens", Game.Output);
		Game.Spawn("Obstacle");
		Assert.Equal(1, runner.vidaPlayer);
		Assert.NotNull(GameObject.Find("RopaDestruyendo(Clone)"));
		// While the helm is on, the obstacle and the explosive leave health at 1.
		Game.Spawn("SirArthurHelm");
		Game.Spawn("Obstacle");
		Game.Spawn("Explosive");
		Assert.Equal(1, runner.vidaPlayer);
		Assert.True(runner.AskIfIsAlive());
		// Ending the armored state by message lets the huge obstacle take health to 0.
		runner.gameObject.SendMessage("FinishSirArthurState");
		Game.Spawn("HugeObstacle");
		Assert.Equal(0, runner.vidaPlayer);
		Assert.False(runner.AskIfIsAlive());
	}

	[Fact]
	public void ExtraJumpsStopAtThreeAndLetItGoCountsDown()
	{
		Game.Load(2);
		Game.Run(0.5f);
		ControladorRunner runner = Game.Runner;
		runner.runningSpeed = 0;
		// Four drinks stop at three, and the fourth logs "Nothing happens".
		for (int i = 0; i < 4; i++) Game.Spawn("EnergyDrink");
		Assert.Equal(3, runner.extraJumps);
		Assert.Contains("Nothing happens", Game.Output);
		// Three presses of C spend only one extra jump. LetItGo stays at -1 until 2 s of running
		// sets it to 3.
		for (int i = 0; i < 3; i++) Game.Press(KeyCode.C);
		Assert.Equal(2, runner.extraJumps);
		Assert.Equal(-1, PlayerPrefs.GetInt("LetItGo"));
		Game.Run(2);
		Assert.Equal(3, PlayerPrefs.GetInt("LetItGo"));

		// The drink refills the jumps. Four presses bring LetItGo to 1, and the fifth press
		// unlocks the achievement and uses the last jump.
		Game.Spawn("EnergyDrink");
		for (int i = 0; i < 4; i++) Game.Press(KeyCode.C);
		Assert.Equal(1, PlayerPrefs.GetInt("LetItGo"));
		Assert.Equal(0, Game.Count("YOUR_ACHIEVEMENT_ID_LET_IT_GO"));
		Game.Press(KeyCode.C);
		Assert.Equal(1, Game.Count("YOUR_ACHIEVEMENT_ID_LET_IT_GO"));
		Assert.Equal(0, runner.extraJumps);
		// With no jumps left, C adds no lift, so the vertical speed keeps falling.
		float rising = runner.rigidbody2D.velocity.y;
		Game.Press(KeyCode.C);
		Assert.True(runner.rigidbody2D.velocity.y < rising);
	}

	[Fact]
	public void HiScoreTakesTiesAndBeatItNeedsAnEarlierScore()
	{
		// 40 over a stored 0 is a new hi score, but Beat It needs a stored score above zero.
		GameManager manager = Over(0, 0, 40, 0);
		Assert.Equal(40, PlayerPrefs.GetInt("HiScore"));
		Assert.True(manager.newHiScore.activeSelf);
		Assert.Equal(0, Game.Count("YOUR_ACHIEVEMENT_ID_BEAT_IT"));

		// A tie still counts as a new hi score and unlocks Beat It.
		manager = Over(40, 0, 40, 0);
		Assert.True(manager.newHiScore.activeSelf);
		Assert.Equal(1, Game.Count("unlocked YOUR_ACHIEVEMENT_ID_BEAT_IT"));

		// A lower score keeps the stored 50, hides the banner and shows the running score as
		// final.
		manager = Over(50, 0, 40, 0);
		Assert.Equal(50, PlayerPrefs.GetInt("HiScore"));
		Assert.False(manager.newHiScore.activeSelf);
		Assert.Equal(manager.puntuacion.text, manager.finalScore.text);
	}

	[Fact]
	public void SavedWorkersAddUpAndFiftyIsWorkFriendly()
	{
		// 48 plus 1 stores 49 with no unlock, and 49 plus 1 reaches 50 and unlocks.
		Over(0, 48, 10, 1);
		Assert.Equal(49, PlayerPrefs.GetInt("Saved"));
		Assert.Equal(0, Game.Count("YOUR_ACHIEVEMENT_ID_WORK_FRIENDLY"));
		Over(0, 49, 10, 1);
		Assert.Equal("50", Game.Get<Text>("GameOverSaved").text);
		Assert.Equal(1, Game.Count("unlocked YOUR_ACHIEVEMENT_ID_WORK_FRIENDLY"));
	}

	[Fact]
	public void RateUsCountsDownAndTheReplayReminderComesOnce()
	{
		Game.Load(2);
		Game.Run(0.1f);
		Game.Kill();
		Game.Run(1.3f);
		GameObject over = GameObject.Find("GameOver");
		// Toggling GameOver runs its enable logic again, like a fresh game over.
		void Again()
		{
			over.SetActive(false);
			over.SetActive(true);
		}
		void Answer(string button) => GameObject.Find("RateUsPopUp").SendMessage("Answer", button);

		// Declining leaves rated at 0. Rating sets it to -1, and after that the popup never
		// returns.
		Answer("DECLINED");
		Assert.Equal(0, PlayerPrefs.GetInt("rated"));
		Again();
		Answer("RATED");
		Assert.Equal(-1, PlayerPrefs.GetInt("rated"));
		Again();
		Assert.Null(GameObject.Find("RateUsPopUp"));
		PlayerPrefs.SetInt("rated", 0);
		Again();
		// After Remind, five reopenings count rated down from 4 to 0 with no popup, and the sixth
		// shows it again. The replay reminder is scheduled once, for 7200 s.
		Answer("REMIND");
		for (int rated = 4; rated >= 0; rated--)
		{
			Again();
			Assert.Null(GameObject.Find("RateUsPopUp"));
			Assert.Equal(rated, PlayerPrefs.GetInt("rated"));
		}
		Again();
		Assert.NotNull(GameObject.Find("RateUsPopUp"));
		Assert.Equal(1, Game.Count(" in 7200 s: "));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayAgainNotification"));
	}

	[Fact]
	public void PauseIsRefusedWhileDeadAndTheRunEndsOnce()
	{
		Game.Load(2);
		Game.Run(0.1f);
		GameManager.instance.puntos = 10;
		GameManager.instance.obrerosSalvados = 1;
		Game.Kill();
		// Escape is pressed twice: each press leaves game over up with time stopped, and Saved
		// stays at 1, so the run's results are stored once.
		for (int i = 0; i < 2; i++)
		{
			Game.Press(KeyCode.Escape);
			Assert.Null(GameObject.Find("PauseMenu"));
			Assert.NotNull(GameObject.Find("GameOver"));
			Assert.True(Time.timeScale < 0.001f);
			Assert.Equal(1, PlayerPrefs.GetInt("Saved"));
		}
		Assert.Equal(0, Game.Count("YOUR_ACHIEVEMENT_ID_BEAT_IT"));
	}

	[Fact]
	public void GeneratorAdvancesByEachPiecesWidth()
	{
		Game.Load(2, 7);
		Game.Runner.sirArthurMode = true;
		Game.Run(6);
		// Only the layer 8 pieces are kept, sorted by x. The first sits at 6, and each following
		// piece is placed by the width of the one before it.
		var pieces = Object.FindObjectsOfType<DestructorDeMundos>().Where(p => p.gameObject.layer == 8).Select(p => p.gameObject).OrderBy(p => p.transform.position.x).ToList();
		Assert.Equal(5, pieces.Count);
		Assert.Equal(6, pieces[0].transform.position.x);
		for (int i = 1; i < pieces.Count; i++)
		{
			bool wide = pieces[i - 1].name.StartsWith("AndamioConTubos") || pieces[i - 1].name.StartsWith("AndamioBaseXL");
			Assert.Contains(pieces[i].transform.position.x - pieces[i - 1].transform.position.x, wide ? new[] { 4f, 5f } : new[] { 2f, 3f });
			Assert.Contains(pieces[i].transform.position.y, pieces[i].name.StartsWith("Viga") ? new[] { -3f, -2f } : new[] { -3f });
		}
	}
}
