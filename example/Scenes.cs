// The three scenes the scripts load by index (0 logo, 1 title and intro, 2 level), built in code
// with what the scripts look up, as the engine's scene files would hold it. Art and sound are
// blank placeholders; prefabs wait under an inactive "Prefabs" object until instantiated.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static builders that keep no state between calls: each call of a scene method makes new objects.
/// The helpers return what they made, so calls can nest, as in Hidden(Picture(...).gameObject).
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Layer number shared by the ground and every scaffold, and used for the masks handed to the
	/// runner and the workers. Those masks are 1 &lt;&lt; Floor, so changing Floor moves the
	/// objects and the masks together.
	/// </summary>
	const int Floor = 8;

	/// <summary>
	/// Ties load indices 0, 1 and 2 to their builders. Program calls this before
	/// Application.LoadLevel(0), so the registration has to come first.
	/// </summary>
	public static void Register()
	{
		PlayerLoop.Register(0, Logo);
		PlayerLoop.Register(1, Title);
		PlayerLoop.Register(2, Level);
	}

	/// <summary>
	/// The parent is set before localPosition, and the order matters. The stub's parent setter
	/// keeps the world position, so x and y are then written relative to the parent. Example:
	/// Obj("PuntoMedio", camera, -1, 0) sits one unit left of the camera and moves with it. With a
	/// null parent, x and y are world coordinates.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// Switches off only this object's own flag and hands the object back for chaining. Its
	/// children keep their flags but read as inactive through activeInHierarchy, so Find and
	/// FindObjectsOfType skip them too.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// The text defaults to empty, so the label exists but prints nothing until something sets it.
	/// </summary>
	static Text Label(string name, Transform parent, string text = "")
	{
		Text label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Each picture gets its own new Sprite, named like its object. That is the name Program's show
	/// command prints after "image".
	/// </summary>
	static Image Picture(string name, Transform parent)
	{
		Image image = Obj(name, parent).AddComponent<Image>();
		image.sprite = new Sprite { name = name };
		return image;
	}

	/// <summary>
	/// The offset moves the box only vertically. With offsetY 0 the box is centred on the object,
	/// so a box of height h reaches h/2 above and below it.
	/// </summary>
	static BoxCollider2D Box(GameObject go, float width, float height, bool trigger, float offsetY = 0)
	{
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.offset = new Vector2(0, offsetY);
		box.isTrigger = trigger;
		return box;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>
	/// Four frames with the suffixes 0 to 3 in index order, e.g. "ropa2Up0" to "ropa2Up3".
	/// </summary>
	static Sprite[] Sprites(string name) => new[] { new Sprite { name = name + "0" }, new Sprite { name = name + "1" }, new Sprite { name = name + "2" }, new Sprite { name = name + "3" } };

	/// <summary>
	/// The effect goes under the given holder, and every caller here passes the hidden Prefabs
	/// transform. Each effect carries a DestroyAfterAnim; ThankYou in Level later sets its
	/// destructionTime.
	/// </summary>
	static GameObject Effect(Transform prefabs, string name)
	{
		GameObject effect = Obj(name, prefabs);
		effect.AddComponent<DestroyAfterAnim>();
		return effect;
	}

	/// <summary>
	/// Scene 0 holds only the logo object. Its logoFenviTra gets the clip named trueno, beside the
	/// AudioSource added just before.
	/// </summary>
	static void Logo()
	{
		GameObject logo = Obj("Logo");
		logo.AddComponent<AudioSource>();
		logo.AddComponent<logoFenviTra>().trueno = Clip("trueno");
	}

	static void Title()
	{
		// The holder is hidden before anything is parented to it, so the Humo effect made further
		// down starts out inactive.
		Transform prefabs = Hidden(Obj("Prefabs")).transform;
		// Tagged MainCamera so that Camera.main, which looks objects up by tag, finds it.
		Obj("Main Camera").AddComponent<Camera>().tag = "MainCamera";

		GameObject intro = Obj("Intro");
		Animator introAnimator = intro.AddComponent<Animator>();
		intro.AddComponent<AudioSource>();
		intro.AddComponent<loadLevelForIntro>();

		GameObject titleObject = Obj("Titulo");
		titleObject.AddComponent<SpriteRenderer>();
		titleObject.AddComponent<AudioSource>();
		var title = titleObject.AddComponent<titulo>();
		title.powerOn = Clip("powerOn");
		// The intro's Animator is shared: titulo, introController and touchInfo all receive this
		// same instance, and so one parameter store.
		title.animator = introAnimator;
		title.labelTouch = Picture("LabelTouch", titleObject.transform);
		// The touch prompt keeps its object active, but its Image and its own Animator both start
		// disabled.
		title.labelTouch.enabled = false;
		title.labelTouch.gameObject.AddComponent<Animator>().enabled = false;
		// SkipLabel's whole object is hidden, unlike LabelTouch above, where only the Image is
		// switched off.
		title.skipLabel = Hidden(Label("SkipLabel", titleObject.transform, "SKIP").gameObject);
		title.btnWorkDepot = Picture("BtnWorkDepot", titleObject.transform).gameObject;
		title.btnMissions = Picture("BtnMissions", titleObject.transform).gameObject;
		title.botonLeaderboard = Picture("BtnLeaderboard", titleObject.transform).gameObject;
		title.logros = Picture("BtnLogros", titleObject.transform).gameObject;
		title.labelHIScore = Label("HiScore", titleObject.transform);
		title.savedGO = Obj("SavedGO", titleObject.transform);
		title.salvados = Label("Saved", title.savedGO.transform);
		title.latestNewsGO = Obj("LatestNews", titleObject.transform);
		title.news = Label("News", title.latestNewsGO.transform);
		// When NEWS_URL is set it replaces the news address. When it is unset, ?? keeps whatever
		// urlTXT already held.
		title.urlTXT = Environment.GetEnvironmentVariable("NEWS_URL") ?? title.urlTXT;

		Obj("Inicializador").AddComponent<Inicializador>();

		var controller = intro.AddComponent<introController>();
		controller.animacion = introAnimator;
		controller.sonidoMartillazo = Clip("martillazo");
		controller.sonidoExplosion = Clip("explosion");
		controller.sonidoRayoMuerte = Clip("rayoMuerte");
		controller.sonidoJump = Clip("jump");
		controller.landingCinematica = Clip("landing");
		controller.ventanaCapitan = Window("VentanaCapitan", controller, "Workers, the sphinx is back!", "Run, and save everyone you can.");
		controller.ventanaSphinx = Window("VentanaEsfinge", controller, "Your helmets will burn!", "Run, little workers, run!");
		// Hidden at the scene root rather than under Prefabs, since its parent is null.
		controller.prefabVentanaNegra = Hidden(Picture("VentanaNegra", null).gameObject);

		// The cinematic runner is built complete at (-3, -1) and hidden only after its setup, to
		// serve as introController's runnerPrefab.
		GameObject runner = Obj("RunnerCinematica", null, -3, -1);
		runner.AddComponent<AudioSource>();
		var cinematic = runner.AddComponent<runnerCinematica>();
		// The runner's smoke goes under the hidden Prefabs holder, while the runner itself stays
		// at the root.
		cinematic.prefabHumo = Effect(prefabs, "Humo");
		cinematic.sonidoSalto = Clip("salto");
		cinematic.sonidoSuelo = Clip("suelo");
		controller.runnerPrefab = Hidden(runner);

		Obj("TouchInfo").AddComponent<touchInfo>().titleAnimator = introAnimator;
		GameObject credits = Hidden(Obj("Credits"));
		// The ScrollRect sits on the same hidden Credits object and is handed straight to
		// creditsScroll.
		credits.AddComponent<creditsScroll>().scroll = credits.AddComponent<ScrollRect>();
	}

	// A dialogue window at the screen's centre; its two labels type themselves once shown.
	static GameObject Window(string name, introController controller, string first, string second)
	{
		GameObject window = Obj(name);
		window.AddComponent<Animator>();
		window.AddComponent<AudioSource>();
		window.AddComponent<animatorUtilities>();
		// The 4 x 2 solid box is added switched off.
		Box(window, 4, 2, false).enabled = false;
		var dialogue = window.AddComponent<dialogueTrigger>();
		dialogue.intrC = controller;
		// Two matches the two Typed labels made below, labelToStart and label2.
		dialogue.numeroDeLabels = 2;
		dialogue.sonidoVentanaAbrir = Clip("ventanaAbrir");
		dialogue.sonidoVentanaCerrar = Clip("ventanaCerrar");
		// Each line reaches its label only through the typewriter's myText, so the Text itself
		// starts empty. Each typewriter also holds this dialogue as its receptorDialogo.
		dialogue.labelToStart = Typed(name + "Label1", window, dialogue, first);
		dialogue.label2 = Typed(name + "Label2", window, dialogue, second);
		// Hidden last, after both labels exist, so the returned window starts inactive together
		// with everything under it.
		return Hidden(window);
	}

	static Text Typed(string name, GameObject window, dialogueTrigger dialogue, string line)
	{
		Text label = Label(name, window.transform);
		var typewriter = label.gameObject.AddComponent<TypewritterNewUI>();
		typewriter.myText = line;
		typewriter.label = label;
		typewriter.receptorDialogo = dialogue;
		typewriter.letterPause = 0.05f;
		// The label is hidden on its own as well as through its window. Showing the window alone
		// therefore leaves the label inactive.
		Hidden(label.gameObject);
		return label;
	}

	static void Level()
	{
		// Scene 2 gets its own hidden Prefabs holder. Every Effect, Scaffold, Hazard and prefab
		// parallax layer below goes under it.
		Transform prefabs = Hidden(Obj("Prefabs")).transform;

		GameObject audioObject = Obj("Audio");
		var files = audioObject.AddComponent<audioFiles>();
		files.musicSource = audioObject.AddComponent<AudioSource>();
		files.thankYouClip = Clip("thankYou");
		files.sonidoSalto = Clip("salto");
		files.sonidoSaltoDoble = Clip("saltoDoble");
		files.sonidoVida = Clip("vida");
		files.sonidoMuerte = Clip("muerte");
		files.sonidosColision = new[] { Clip("golpe1"), Clip("golpe2") };
		files.sonidoGrounding = Clip("grounding");
		files.energySound = Clip("energy");
		files.heavyArmorSound = Clip("armor");
		files.powerUpEnding = Clip("powerUpEnding");
		files.explosionBomba = Clip("explosionBomba");
		files.closeSound = Clip("close");
		files.pato = Clip("pato");
		// The chained assignment runs right to left and sets all three volumes to 1.
		files.volumenSFX = files.volumenSFXImportantes = files.volumenMusica = 1;

		// Placed so its box rests on the ground. The centre at y -1.75 minus half of 0.5 gives
		// -2.0, which is the ground's top: centre -3 plus half of 2.
		GameObject runnerObject = Obj("Runner", null, -1, -1.75f);
		runnerObject.tag = "Player";
		runnerObject.AddComponent<Rigidbody2D>();
		Box(runnerObject, 0.3f, 0.5f, false);
		runnerObject.AddComponent<AudioSource>();
		runnerObject.AddComponent<SpriteRenderer>();
		var runner = runnerObject.AddComponent<ControladorRunner>();
		runner.anim = runnerObject.AddComponent<Animator>();
		runner.audioFiles = files;
		// The bitmask for layer 8: 1 << 8 = 256.
		runner.layerSuelo = 1 << Floor;
		// The checkers sit just outside the runner's 0.3 x 0.5 box. FloorChecker at -0.26 is 0.01
		// below the box's bottom at -0.25; TopChecker at 0.3 is 0.05 above its top at 0.25.
		runner.floorChecker = Obj("FloorChecker", runnerObject.transform, 0, -0.26f).transform;
		runner.topChecker = Obj("TopChecker", runnerObject.transform, 0, 0.3f).transform;
		runner.runningSet = Obj("RunningSet", runnerObject.transform);
		// Both sets are children of the runner, so they follow it. The running set stays active
		// and the sliding set starts hidden.
		runner.slidingSet = Hidden(Obj("SlidingSet", runnerObject.transform));
		runner.jumpStr = 5;
		runner.runningSpeed = 2;
		runner.multiplicadorVelocidad = 0.05f;
		runner.extraJumps = 0;
		// This smoke prefab is shared: the runner gets it here, and Npc below receives the same
		// object for the workers.
		GameObject smoke = Effect(prefabs, "Humo");
		smoke.AddComponent<spawnSmoke>();
		runner.prefabHumoSuelo = smoke;
		runner.prefabGases = Effect(prefabs, "Gases");
		runner.prefabEnergyInterface = Effect(prefabs, "EnergyInterface");
		runner.prefabRopaDestruyendo = Effect(prefabs, "RopaDestruyendo");
		GameObject thankYou = Effect(prefabs, "ThankYou");
		// Only ThankYou sets destructionTime, to 1; the other effects keep the component's own
		// value.
		thankYou.GetComponent<DestroyAfterAnim>().destructionTime = 1;
		// The text is a child of the ThankYou prefab, and its followHeadText targets that same
		// prefab's transform.
		Label("ThankYouText", thankYou.transform, "THANK YOU!").gameObject.AddComponent<followHeadText>().target = thankYou.transform;
		runner.thankYouObject = thankYou;

		GameObject cameraObject = Obj("Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<Animator>();
		// A child of the camera, one unit to its left, so it moves with the camera even though the
		// runner holds the reference.
		runner.puntoMedioCamara = Obj("PuntoMedio", cameraObject.transform, -1, 0).transform;
		var camara = cameraObject.AddComponent<Camara>();
		camara.target = runner;
		// Picture places the alert at the camera's own origin; the next line moves it 3 units
		// right in camera space.
		camara.alertSprite = Hidden(Picture("Alert", cameraObject.transform).gameObject);
		camara.alertSprite.transform.localPosition = new Vector3(3, 0, 0);
		// A 30 x 1 trigger 4.5 units below the camera that follows the camera as its child.
		GameObject bottom = Obj("KillingBottom", cameraObject.transform, 0, -4.5f);
		bottom.tag = "KillingBottom";
		Box(bottom, 30, 1, true);
		// Tagged GUICAM, not MainCamera, so Camera.main still finds the main camera.
		Obj("GUI Camera", null, 0, 100).AddComponent<Camera>().tag = "GUICAM";

		GameObject sphinx = Obj("Sphinx", cameraObject.transform, -3, 1);
		sphinx.AddComponent<SpriteRenderer>();
		Animator sphinxAnimator = sphinx.AddComponent<Animator>();
		// The sphinx's Animator starts disabled and is handed to sphinxController. The sphinx
		// rides with the camera at local (-3, 1).
		sphinxAnimator.enabled = false;
		camara.sphinx = sphinx.AddComponent<sphinxController>();
		camara.sphinx.animation = sphinxAnimator;
		var attacks = sphinx.AddComponent<Ataques>();
		attacks.camRunner = camara;
		attacks.rayoRecto = Hidden(Obj("RayoRecto", sphinx.transform));

		GameObject managerObject = Obj("GameManager");
		managerObject.AddComponent<AudioSource>();
		var manager = managerObject.AddComponent<GameManager>();
		manager.audioFile = files;
		// Score, saved count and outfit picture are made at the scene root. The pause and
		// game-over menus below get these same objects as hud, metros and saved.
		manager.puntuacion = Label("Score", null, "000000");
		manager.saved = Label("SavedCount", null);
		manager.currentSprite = Picture("Outfit", null);
		manager.spriteRopa2UpOrdenados = Sprites("ropa2Up");
		manager.spriteRopa1UpOrdenados = Sprites("ropa1Up");
		manager.spriteRopaSirArthurOrdenados = Sprites("ropaSirArthur");
		manager.npcList = new[] { "Obrero1", "Obrero2", "Obrero3" };
		// One pause button is shared by both menus.
		GameObject pauseButton = Picture("PauseButton", null).gameObject;

		GameObject pause = Obj("PauseMenu");
		var pauseScreen = pause.AddComponent<pauseMenu>();
		pauseScreen.hud = manager.currentSprite.gameObject;
		pauseScreen.metros = manager.puntuacion.gameObject;
		pauseScreen.saved = manager.saved.gameObject;
		pauseScreen.pause = pauseButton;
		pauseScreen.labelHIScore = Label("PauseHiScore", pause.transform);
		pauseScreen.salvados = Label("PauseSaved", pause.transform);
		// Hidden only after all its labels exist; the game-over menu below follows the same order.
		manager.pauseMenu = Hidden(pause);

		GameObject over = Obj("GameOver");
		var gameOver = over.AddComponent<gameOverMenu>();
		gameOver.hud = manager.currentSprite.gameObject;
		gameOver.metros = manager.puntuacion.gameObject;
		gameOver.saved = manager.saved.gameObject;
		gameOver.pause = pauseButton;
		gameOver.labelHIScore = Label("GameOverHiScore", over.transform);
		gameOver.salvados = Label("GameOverSaved", over.transform);
		gameOver.quotes = Label("Quote", over.transform).gameObject.AddComponent<RandomQuotes>();
		gameOver.quotes.quotes = new[] { "Safety first, speed second.", "Helmets are cheaper than heads.", "Keep running, the site never sleeps." };
		gameOver.rateText = "Enjoying the run? Rate us!";
		gameOver.rateUrl = "market://details?id=game.runner";
		manager.finalScore = Label("FinalScore", over.transform);
		manager.newHiScore = Hidden(Picture("NewHiScore", over.transform).gameObject);
		manager.finalScoreGO = Hidden(over);

		var achievements = Obj("Achievements").AddComponent<HoF_achievementManager>();
		achievements.helmetsOnFireGM = manager;
		achievements.runner = runner;

		GameObject ground = Obj("Ground", null, 0, -3);
		ground.layer = Floor;
		Box(ground, 12, 2, false);

		// The order matters to the two lines after it: index 0 gets an Animator and index 1 a
		// KillingProp. The same array instance goes to every scaffold's PropGen, so changing it
		// changes them all.
		GameObject[] hazards = { Hazard(prefabs, "Obstacle", 0.3f), Hazard(prefabs, "HugeObstacle", 0.8f), Explosive(prefabs), Npc(prefabs, smoke) };
		hazards[0].AddComponent<Animator>();
		hazards[1].AddComponent<KillingProp>();
		var generator = Obj("Generator").AddComponent<NewGenerator>();
		generator.andamio10x8 = Scaffold(prefabs, "Andamio10x8", 3, hazards);
		// The beam is a plank that may be raised by 1: below it is a hole.
		generator.vigaSostenida4x2 = Scaffold(prefabs, "VigaSostenida4x2", 3, hazards);
		// Shrinks the 3 x 2 box to a 3 x 0.2 plank raised by 0.9. It spans 0.8 to 1.0 above the
		// centre, so its top matches the full box's top at 1.0, and the 1.8 below it is empty.
		generator.vigaSostenida4x2.GetComponent<BoxCollider2D>().size = new Vector2(3, 0.2f);
		generator.vigaSostenida4x2.GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.9f);
		generator.andamio10x8conViga = Scaffold(prefabs, "Andamio10x8conViga", 3, hazards);
		generator.andamio10x8Alternate = Scaffold(prefabs, "Andamio10x8Alternate", 3, hazards);
		// The pipe piece and the XL base are 5 wide; the other four pieces are 3 wide.
		generator.andamioConTubos = Scaffold(prefabs, "AndamioConTubos", 5, hazards);
		generator.andamioBaseXL = Scaffold(prefabs, "AndamioBaseXL", 5, hazards);

		GameObject bird = Obj("Pajaro", prefabs);
		bird.AddComponent<DestructorDeMundos>();
		bird.AddComponent<Animator>();
		bird.AddComponent<PajaroBehaviour>();
		bird.AddComponent<AudioSource>();
		bird.AddComponent<TriggerSound>().sfx = files.pato;
		// BlockGen rides with the camera, 8 units ahead of it at local y -1.85.
		var pickups = Obj("BlockGen", cameraObject.transform, 8, -1.85f).AddComponent<BlockGen>();
		pickups.afectaSpeedPlayer = true;
		// The same bird object fills two of the five entries; the other three are pickups built
		// with Hazard.
		pickups.blockSlowSpeed = new[] { bird, bird, Hazard(prefabs, "EnergyDrink", 0.3f), Hazard(prefabs, "1UP", 0.3f), Hazard(prefabs, "SirArthurHelm", 0.3f) };

		// The controller and the destroyer sit at y = 50, away from play, 12 units apart on x.
		// Each has a 1 x 10 trigger box.
		GameObject parallax = Obj("Parallax", null, 0, 50);
		parallax.tag = "ParallaxController";
		Box(parallax, 1, 10, true);
		var layers = parallax.AddComponent<parallaxingController>();
		layers.spawnPoint = Obj("SpawnPoint", parallax.transform, 1.5f, 0).transform;
		GameObject destroyer = Obj("ParallaxDestroyer", null, -12, 50);
		destroyer.tag = "ParallaxDestroyer";
		Box(destroyer, 1, 10, true);
		layers.capa1 = ParallaxLayer(prefabs, "Plano1Parallax", 0.2f);
		layers.capa2 = ParallaxLayer(prefabs, "Plano2Parallax", 0.1f);
		layers.capa3 = ParallaxLayer(prefabs, "Plano3Parallax", 0.05f);
		// Besides the three prefabs, three live layers are made at the scene root and moved onto
		// the controller's position, (0, 50).
		ParallaxLayer(null, "Plano1Parallax", 0.2f).transform.position = parallax.transform.position;
		ParallaxLayer(null, "Plano2Parallax", 0.1f).transform.position = parallax.transform.position;
		ParallaxLayer(null, "Plano3Parallax", 0.05f).transform.position = parallax.transform.position;
	}

	// A scaffold piece on the floor layer, its top at y = -2 once placed; a hazard may stand on it.
	static GameObject Scaffold(Transform prefabs, string name, float width, GameObject[] hazards)
	{
		GameObject piece = Obj(name, prefabs);
		piece.layer = Floor;
		Box(piece, width, 2, false);
		piece.AddComponent<DestructorDeMundos>();
		// PropGen sits 1.15 above the piece's centre, which is 0.15 above the top of its 2-high
		// box.
		var props = Obj("PropGen", piece.transform, 0, 1.15f).AddComponent<PropGen>();
		props.puedeSerVacio = true;
		props.blockList = hazards;
		return piece;
	}

	// A pickup or hazard, named and tagged alike, that goes 10 s after it appears.
	static GameObject Hazard(Transform prefabs, string tag, float height)
	{
		GameObject hazard = Obj(tag, prefabs);
		hazard.tag = tag;
		// The box's bottom always sits 0.15 below the object, since the offset height/2 - 0.15
		// minus half the height gives -0.15. For 0.8 the box spans -0.15 to 0.65; for 0.3 it spans
		// -0.15 to 0.15.
		Box(hazard, 0.3f, height, true, height / 2 - 0.15f);
		hazard.AddComponent<DestructorDeMundos>();
		return hazard;
	}

	static GameObject Explosive(Transform prefabs)
	{
		GameObject bomb = Hazard(prefabs, "Explosive", 0.3f);
		var blast = bomb.AddComponent<explosive>();
		blast.animador = bomb.AddComponent<Animator>();
		blast.destroyer = bomb.AddComponent<DestroyAfterAnim>();
		// The DestroyAfterAnim is kept in destroyer but starts switched off.
		blast.destroyer.enabled = false;
		return bomb;
	}

	static GameObject Npc(Transform prefabs, GameObject smoke)
	{
		GameObject npc = Hazard(prefabs, "NPC", 0.5f);
		npc.AddComponent<Rigidbody2D>();
		// The NPC ends up with two boxes. The trigger from Hazard is 0.3 x 0.5 at offset 0.1 and
		// spans -0.15 to 0.35; this solid one at offset 0.15 spans -0.1 to 0.4.
		// GetComponent<BoxCollider2D> returns the trigger, because it was added first.
		Box(npc, 0.3f, 0.5f, false, 0.15f);
		var worker = npc.AddComponent<otherRunners>();
		worker.anim = npc.AddComponent<Animator>();
		worker.prefabHumoSuelo = smoke;
		worker.layerSuelo = 1 << Floor;
		worker.jumpStr = 4;
		// FloorChecker at -0.11 is just below the solid box's bottom at -0.1. EmptyChecker is 0.3
		// ahead of it at the same height.
		worker.floorChecker = Obj("FloorChecker", npc.transform, 0, -0.11f).transform;
		worker.emptyChecker = Obj("EmptyChecker", npc.transform, 0.3f, -0.11f).transform;
		return npc;
	}

	static GameObject ParallaxLayer(Transform prefabs, string tag, float speed)
	{
		// With a null holder the layer goes to the scene root, as the three live copies in Level
		// do.
		GameObject layer = Obj(tag, prefabs);
		layer.tag = tag;
		layer.AddComponent<SpriteRenderer>();
		// A kinematic body with a 4 x 10 trigger box. The tag and the name are both the layer's
		// name.
		layer.AddComponent<Rigidbody2D>().isKinematic = true;
		Box(layer, 4, 10, true);
		layer.AddComponent<parallaxMover>().movingSpeedPlus = speed;
		return layer;
	}
}
