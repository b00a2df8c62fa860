using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of the game, through the scenes as the start builds them.
public class JobTests
{
	[Fact]
	public void LogoThundersAndLoadsTheTitleWithMusicOn()
	{
		Game.Load(0);
		GameObject logo = GameObject.Find("Logo");
		logo.SendMessage("DispararTrueno");
		logo.SendMessage("LoadMenu");
		Assert.Contains("Sound: trueno", Game.Output);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicStatus"));
		Assert.NotNull(GameObject.Find("Titulo"));
	}

	[Fact]
	public void TitleShowsScoresAndNewsAndHidesOnStart()
	{
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Task.Run(() =>
		{
			using TcpClient client = server.AcceptTcpClient();
			NetworkStream stream = client.GetStream();
			stream.Read(new byte[4096]);
			stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 11\r\nConnection: close\r\n\r\nSite closed"));
		});
		Environment.SetEnvironmentVariable("NEWS_URL", "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/news.txt");
		Game.Load(1);
		PlayerPrefs.SetInt("HiScore", 120);
		PlayerPrefs.SetInt("Saved", 7);
		var title = Game.Get<titulo>("Titulo");
		Game.WaitFor(() => title.news.text != "");
		Assert.Equal("Site closed", title.news.text);
		Assert.Equal("HI SCORE: 120", title.labelHIScore.text);
		Assert.Equal("7", title.salvados.text);

		title.gameObject.SendMessage("StartGame");
		Assert.True(title.skipLabel.activeSelf);
		Assert.All(new[] { title.labelTouch.gameObject, title.btnMissions, title.btnWorkDepot, title.botonLeaderboard, title.labelHIScore.gameObject, title.logros, title.savedGO, title.latestNewsGO }, w => Assert.False(w.activeSelf));
		title.gameObject.SendMessage("WorkDepot");
		title.gameObject.SendMessage("AbrirPuntuacion");
		title.gameObject.SendMessage("AbrirLogros");
		Assert.Contains("Dialog UNDER CONSTRUCTION", Game.Output);
		Assert.Contains("Play Games leaderboard YOUR_LEADERBOARD_ID", Game.Output);
		Assert.Contains("Play Games achievements", Game.Output);

		// The server is gone: the news stays empty.
		server.Stop();
		Game.Load(1);
		Environment.SetEnvironmentVariable("NEWS_URL", null);
		title = Game.Get<titulo>("Titulo");
		Game.WaitFor(() => title.web != null && title.web.isDone);
		Game.Run(0.02f);
		Assert.Equal("", title.news.text);
	}

	[Fact]
	public void StartUpConnectsLoadsAndStartsServices()
	{
		Game.Load(1);
		PlayerPrefs.SetInt("PlayAgainNotification", 1);
		Game.Run(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayAgainNotification"));
		Assert.Contains("Connected!", Game.Output);
		Assert.Contains("YOUR_LEADERBOARD_ID not found", Game.Output);
		Assert.Contains("Total Achievements:0", Game.Output);
		Assert.Contains("Analytics: tracking started", Game.Output);
		Assert.Contains("Analytics: view Menu Principal", Game.Output);
		Assert.Contains("Push: started for app YOUR_GAMETHRIVE_APP_ID, sender YOUR_GCM_SENDER_ID, received by HandleNotification", Game.Output);

		GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID", 321);
		GooglePlayManager.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_BEAT_IT");
		Application.LoadLevel(1);
		Game.Run(0.1f);
		Assert.Contains("YOUR_LEADERBOARD_IDscore 321", Game.Output);
		Assert.Contains("Total Achievements:1", Game.Output);
	}

	[Fact]
	public void IntroTypesEachWindowAndGoesToTheLevel()
	{
		Game.Load(1);
		Game.Run(0.1f);
		GameObject intro = GameObject.Find("Intro");
		intro.SendMessage("ChiefSpeaking");
		GameObject captain = GameObject.Find("VentanaCapitan");
		captain.SendMessage("StartDialogue");
		Text first = Game.Get<Text>("VentanaCapitanLabel1");
		Game.Run(0.1f);
		Assert.Equal("Wo", first.text);
		Game.Press(KeyCode.C);
		Assert.Null(GameObject.Find("VentanaCapitanLabel2"));
		Game.Run(2);
		Assert.Equal(first.GetComponent<TypewritterNewUI>().myText, first.text);
		Game.Press(KeyCode.C);
		Assert.False(first.gameObject.activeSelf);
		Game.Run(2);
		Game.Press(KeyCode.C);
		Assert.True(captain.GetComponent<Animator>().GetBool("close"));
		Assert.Null(GameObject.Find("VentanaCapitanLabel2"));
		captain.SendMessage("DisableThis");
		intro.SendMessage("ChiefSpeaking");
		Assert.False(captain.activeSelf);

		intro.SendMessage("EsphinxSpeaking");
		GameObject.Find("VentanaEsfinge").SendMessage("StartDialogue");
		Game.Run(2);
		Input.Tap(400, 240);
		Game.Run(2);
		Assert.NotEqual("", Game.Get<Text>("VentanaEsfingeLabel2").text);
		Input.Tap(400, 240);
		Game.Run(0.1f);
		Assert.True(intro.GetComponent<Animator>().GetBool("StartTheKilling"));

		intro.SendMessage("SkipIntro");
		Assert.NotNull(GameObject.Find("Runner"));
	}

	[Fact]
	public void RunMovesScoresBuildsAndScrollsTheLevel()
	{
		// With this seed the level has no hole in its first 15 s.
		Game.Load(2, 7);
		ControladorRunner runner = Game.Runner;
		runner.sirArthurMode = true;
		Transform camera = GameObject.Find("Main Camera").transform;
		Game.Run(12);
		GameManager manager = GameManager.instance;
		Assert.Equal(manager.puntos.ToString("D6"), manager.puntuacion.text);
		Assert.InRange(manager.puntos, 160, 168);
		Assert.InRange(runner.transform.position.x, 31, 33);
		Assert.InRange(camera.position.x, 32, 34);
		Assert.InRange(runner.runningSpeed, 3.6f, 3.7f);
		var pieces = UnityEngine.Object.FindObjectsOfType<DestructorDeMundos>().Where(p => p.gameObject.layer == 8).ToList();
		Assert.Contains(pieces, p => p.transform.position.x > camera.position.x + 4);
		Assert.DoesNotContain(pieces, p => p.transform.position.x < 7);
		Assert.Contains("Parallax1 Spawned", Game.Output);

		// A spawner that may stay empty keeps rescheduling: its delays follow a later speed. The
		// runner, held up, meets no hole.
		Game.Load(2, 7);
		BlockGen pickups = UnityEngine.Object.FindObjectsOfType<BlockGen>()[0];
		pickups.puedeSerVacio = true;
		Game.Runner.sirArthurMode = true;
		Game.Runner.rigidbody2D.isKinematic = true;
		Game.Runner.multiplicadorVelocidad = 0;
		Game.Run(12);
		Game.Runner.runningSpeed = 4;
		Game.Run(4);
		Assert.True(Game.Runner.AskIfIsAlive());
		Assert.Equal(1.3f, pickups.tiempoMin);
	}

	[Fact]
	public void ControlsJumpSlamSlideAndRunAgain()
	{
		Game.Load(2);
		Game.Run(0.5f);
		ControladorRunner runner = Game.Runner;
		Rigidbody2D body = runner.rigidbody2D;
		Assert.True(runner.grounded);
		Game.Press(KeyCode.C);
		Assert.True(body.velocity.y > 0 && runner.anim.GetBool("jumping"));
		Game.Press(KeyCode.C);
		Assert.Contains("Sound: saltoDoble", Game.Output);
		runner.extraJumps = 1;
		Game.Press(KeyCode.C);
		Assert.Equal(0, runner.extraJumps);
		Assert.Contains("Gases(Clone)", UnityEngine.Object.FindObjectsOfType<DestroyAfterAnim>().Select(d => d.gameObject.name));

		Input.Hold(KeyCode.V);
		Game.Run(0.04f);
		Assert.True(runner.anim.GetBool("getDown"));
		Game.Run(0.5f);
		Assert.True(runner.grounded && runner.anim.GetBool("sliding") && runner.slidingSet.activeSelf);
		Input.Release(KeyCode.V);
		Game.Run(0.1f);
		Assert.False(runner.anim.GetBool("sliding"));
		Assert.True(runner.runningSet.activeSelf);

		runner.gameObject.SendMessage("DashMobile");
		Game.Run(0.1f);
		Assert.True(runner.anim.GetBool("sliding"));
		runner.gameObject.SendMessage("ReleaseDashButton");
		runner.gameObject.SendMessage("Salto");
		Game.Run(0.1f);
		Assert.False(runner.anim.GetBool("sliding"));
		Assert.True(body.velocity.y > 0);
	}

	[Fact]
	public void PickupsAndHazardsChangeTheRunner()
	{
		Game.Load(2);
		Game.Run(0.5f);
		ControladorRunner runner = Game.Runner;
		GameManager manager = GameManager.instance;
		Game.Spawn("Obstacle");
		Assert.Equal(1, runner.vidaPlayer);
		Assert.Equal("ropa1Up0", manager.currentSprite.sprite.name);
		Game.Spawn("1UP");
		Assert.Equal(2, runner.vidaPlayer);
		Game.Spawn("EnergyDrink");
		Assert.Equal("ropa2Up1", manager.currentSprite.sprite.name);
		Game.Spawn("SirArthurHelm");
		Assert.True(runner.sirArthurMode);
		Assert.Equal("ropaSirArthur1", manager.currentSprite.sprite.name);
		Game.Spawn("HugeObstacle");
		Assert.Equal(2, runner.vidaPlayer);
		runner.gameObject.SendMessage("SirArthurFlashSkin");
		Assert.False(runner.anim.GetBool("arthur"));
		runner.gameObject.SendMessage("FinishSirArthurState");
		Assert.False(runner.sirArthurMode);

		GameObject worker = Game.Spawn("NPC");
		Assert.Equal(1, manager.obrerosSalvados);
		Assert.Equal("THANK YOU!", Game.Get<Text>("ThankYouText").text);
		Game.Run(0.5f);
		Assert.False(worker);

		GameObject bomb = Game.Spawn("Explosive");
		Assert.False(runner.AskIfIsAlive());
		Assert.True(bomb.GetComponent<Animator>().GetBool("explode"));
		Game.Run(0.6f);
		Assert.False(bomb);
	}

	[Fact]
	public void LifeAroundTheRunnerMoves()
	{
		Game.Load(2);
		Game.Runner.sirArthurMode = true;
		Game.Run(0.1f);
		Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<spawnSmoke>());
		Game.Run(0.5f);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<spawnSmoke>());
		GameObject far = Game.Spawn("NPC", 10);
		Game.Run(0.5f);
		float x = far.transform.position.x;
		Game.Run(0.5f);
		Assert.Equal(x, far.transform.position.x);
		GameObject near = Game.Spawn("NPC", 5);
		Game.Run(0.3f);
		x = near.transform.position.x;
		Game.Run(0.1f);
		Assert.NotEqual(x, near.transform.position.x);
		Game.Spawn("Obstacle", near.transform.position.x - Game.Runner.transform.position.x);
		Assert.True(near.GetComponent<Rigidbody2D>().velocity.y > 0);

		GameObject bird = Game.Spawn("Pajaro", 0.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("PatosAsustados"));
		Assert.Contains("YOUR_ACHIEVEMENT_ID_DUCKS_10 at 1 steps", Game.Output);
		bird.SendMessage("Play");
		Assert.Contains("Sound: pato", Game.Output);

		Game.Press(KeyCode.K);
		Game.Run(20);
		Animator sphinx = Game.Get<Animator>("Sphinx");
		Assert.True(sphinx.enabled);
		Assert.True(sphinx.GetBool("Appear") || sphinx.GetBool("LeftToRight"));
		Assert.Contains("Esfinge apareciendo", Game.Output);
	}

	[Fact]
	public void PauseFreezesShowsTheMenuAndResumes()
	{
		Game.Load(2);
		PlayerPrefs.SetInt("HiScore", 55);
		PlayerPrefs.SetInt("Saved", 4);
		Game.Run(0.5f);
		Transform runner = Game.Runner.transform;
		Game.Press(KeyCode.Escape);
		GameObject menu = GameObject.Find("PauseMenu");
		Assert.True(Time.timeScale < 0.001f);
		Assert.Equal("HI SCORE: 55", Game.Get<Text>("PauseHiScore").text);
		Assert.Equal("4", Game.Get<Text>("PauseSaved").text);
		Assert.Null(GameObject.Find("Score"));
		float x = runner.position.x;
		Game.Run(1);
		Assert.Equal(x, runner.position.x, 3);
		menu.SendMessage("ViewHiScore");
		menu.SendMessage("AbrirLogros");
		Assert.Contains("Social: leaderboard screen", Game.Output);
		Assert.Contains("Social: achievements screen", Game.Output);

		Game.Press(KeyCode.Escape);
		Assert.Equal(1, Time.timeScale);
		Assert.False(menu.activeSelf);
		Assert.NotNull(GameObject.Find("Score"));
		menu.GetComponent<pauseMenu>().CloseGame();
		Assert.True(PlayerLoop.quit);
	}

	[Fact]
	public void GameOverStoresScoresAsksAndRestarts()
	{
		Game.Load(2);
		PlayerPrefs.SetInt("HiScore", 3);
		PlayerPrefs.SetInt("Saved", 2);
		Game.Run(1);
		Game.Spawn("Explosive");
		Game.Run(1.3f);
		GameManager manager = GameManager.instance;
		Assert.NotNull(GameObject.Find("GameOver"));
		Assert.NotNull(GameObject.Find("NewHiScore"));
		Assert.Equal(manager.puntos, PlayerPrefs.GetInt("HiScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("Saved"));
		Assert.Equal(manager.puntuacion.text, manager.finalScore.text);
		Assert.Equal("HI-SCORE:" + manager.puntos, Game.Get<Text>("GameOverHiScore").text);
		Assert.Contains(Game.Get<Text>("Quote").text, Game.Get<RandomQuotes>("Quote").quotes);
		Assert.Contains("Play Games: score " + manager.puntos + " submitted to YOUR_LEADERBOARD_ID", Game.Output);
		Assert.Contains(" in 7200 s: ", Game.Output);
		GameObject.Find("RateUsPopUp").SendMessage("Answer", "REMIND");
		Assert.Equal(5, PlayerPrefs.GetInt("rated"));

		Game.Press(KeyCode.C);
		Assert.Null(GameObject.Find("GameOver"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Game.Runner.AskIfIsAlive());
	}

	[Fact]
	public void EachAchievementNameReachesItsId()
	{
		Game.Load(2);
		Game.Run(0.1f);
		foreach (string name in new[] { "Really?", "Beat it", "Work-Friendly", "Lightning", "Let it go", "Arthur will be proud", "It's super effective", "Unknown" })
			HoF_achievementManager.instance.UnlockAchievement(name);
		HoF_achievementManager.instance.IncrementarPatos();
		var achievements = GooglePlayManager.instance.achievements;
		Assert.Equal(new[] { "HELMET_READY", "REALLY", "BEAT_IT", "WORK_FRIENDLY", "LIGHTNING", "LET_IT_GO", "ARTHUR", "SUPER_EFFECTIVE" }.Select(id => "YOUR_ACHIEVEMENT_ID_" + id),
			achievements.Values.Where(a => a.state == GPAchievementState.STATE_UNLOCKED).Select(a => a.id));
		Assert.Equal(1, achievements["YOUR_ACHIEVEMENT_ID_DUCKS_1"].currentSteps);
		Assert.Equal(1, achievements["YOUR_ACHIEVEMENT_ID_DUCKS_10"].currentSteps);
	}

	[Fact]
	public void AnalyticsGetsEachViewAndEvent()
	{
		Game.Load(2);
		Game.Run(0.5f);
		Game.Kill();
		Game.Run(1.3f);
		int points = GameManager.instance.puntos;
		Game.Press(KeyCode.C);
		Assert.Contains("Analytics: view Nivel 1", Game.Output);
		Assert.Contains("Analytics: event Datos curiosos / Partidas / Numero de partidas jugadas. / 1", Game.Output);
		Assert.Contains("Analytics: event Datos curiosos / Muertes / Numero de muertes. / 1", Game.Output);
		Assert.Contains("Analytics: event Datos curioswos / Workers Saved / Obreros salvados en total. / 0", Game.Output);
		Assert.Contains("Analytics: event Datos curioswos / Total Meters / total meters runned. / " + points, Game.Output);
		Assert.Contains("Analytics: event Datos curiosos / Retry / Numero de intentos. / 1", Game.Output);
	}
}
