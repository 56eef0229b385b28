// Stand-in for the Unity engine's application, preferences, time, screen and log. Loading a level
// destroys the scene's objects; building the next scene is the host's part. OpenURL prints the URL
// and appends it to openedURLs, which stands for the browser.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer,
		IPhonePlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static List<string> openedURLs = new List<string> ();
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel (string name)
		{
			foreach (GameObject go in GameObject.scene) {
				go.destroyed = true;
				go.components.ForEach (c => c.destroyed = true);
			}
			GameObject.scene.Clear ();
			loadedLevelName = name;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine (url);
			openedURLs.Add (url);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Time
	{
		static float step = 0.02f;
		public static float timeScale = 1;

		public static float deltaTime {
			get { return step * timeScale; }
			set { step = value; }
		}
	}

	public static class Screen
	{
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
