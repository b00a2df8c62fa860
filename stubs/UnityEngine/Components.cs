// Stand-in for the game engine's rendering, animation, sound, device and storage parts. Nothing is
// drawn and no clip plays: animator parameters are stored, sounds and device screens print a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer { }

	// The screen is 800 x 480 pixels, 100 to a world unit, centred on the camera.
	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3((p.x - transform.position.x) * 100 + 400, (p.y - transform.position.y) * 100 + 240, p.z - transform.position.z);

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 400) / 100 + transform.position.x, (p.y - 240) / 100 + transform.position.y, p.z + transform.position.z);
	}

	public class Animator : Behaviour
	{
		internal Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) => parameters[name] = value;

		public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;

		public void SetInteger(string name, int value) => parameters[name] = value;

		public void SetTrigger(string name) => parameters[name] = true;

		// No clip plays here: there is no state to enter.
		public void Play(string stateName, int layer, float normalizedTime) { }
	}

	public class AnimatorOverrideController : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip && !mute) Debug.Log("Sound: " + clip.name);
		}

		// The source's own clip (the music) is not heard here.
		public void Play() { }

		public void Stop() { }

		public void Pause() { }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Editor-only drawing: never drawn here.
	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public static class Handheld
	{
		public static void Vibrate() => Debug.Log("Handheld: vibrate");
	}

	public static class Social
	{
		public static void ShowLeaderboardUI() => Debug.Log("Social: leaderboard screen");

		public static void ShowAchievementsUI() => Debug.Log("Social: achievements screen");
	}

	// Kept in a file beside the program, so values stay between runs.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
	}

	// A real HTTP GET in the background; text is empty when it fails.
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;

		public WWW(string url) => request = Task.Run(() => client.GetStringAsync(url));

		public bool isDone => request.IsCompleted;

		public string text => request.IsCompletedSuccessfully ? request.Result : "";
	}
}
