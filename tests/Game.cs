using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

// The engine's state is static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Loads the scenes through the start's own registration and drives them with the engine
// stand-in's input and frames.
static class Game
{
	static StringWriter output = new StringWriter();

	static Game() => Scenes.Register();

	// A fresh scene: time running, nothing saved, a fixed seed, a new Play Games record.
	public static void Load(int scene, int seed = 1)
	{
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.seed = seed;
		UnityEngine.Object.Destroy(GooglePlayManager.instance.gameObject);
		Console.SetOut(output = new StringWriter());
		Application.LoadLevel(scene);
	}

	public static string Output => output.ToString();

	public static int Count(string text) => Output.Split(text).Length - 1;

	public static void Run(float seconds) => PlayerLoop.Run(seconds);

	public static void Press(KeyCode key)
	{
		Input.Press(key);
		Run(0.1f);
	}

	public static void WaitFor(Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); i++)
		{
			Run(0.02f);
			Thread.Sleep(10);
		}
	}

	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	public static ControladorRunner Runner => Get<ControladorRunner>("Runner");

	// A prefab the level's generators hold, found by tag or name, placed beside the runner.
	public static GameObject Spawn(string tag, float dx = 0.2f, float dy = 0)
	{
		GameObject[] prefabs = UnityEngine.Object.FindObjectsOfType<PropGen>()[0].blockList.Concat(UnityEngine.Object.FindObjectsOfType<BlockGen>()[0].blockSlowSpeed).ToArray();
		GameObject prefab = Array.Find(prefabs, p => p.tag == tag || p.name == tag);
		var spawned = (GameObject)UnityEngine.Object.Instantiate(prefab, Runner.transform.position + new Vector3(dx, dy, 0), default);
		Run(0.1f);
		return spawned;
	}

	// Drops the runner below the level, where it dies.
	public static void Kill()
	{
		Transform runner = Runner.transform;
		runner.position = new Vector3(runner.position.x, -3.5f, 0);
		Run(0.02f);
	}
}
