using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a clean scene with a main camera, clean PlayerPrefs and input, and the
// game's statics as at launch.
public abstract class SceneTest
{
	protected SceneTest ()
	{
		Level ("menu");
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Time.deltaTime = 0.02f;
		Input.mouseHeld = false;
		Input.touches = new Touch[0];
		Application.platform = RuntimePlatform.WindowsPlayer;
		Application.openedURLs.Clear ();
		SettingActive.isSetting = AboutActive.isAbout = BackButtonClose.isBackButtonActive = false;
		GamePauseScreen.GamePause = InteractObjManager.ScoreCount = false;
		BackButtonClose.escapeIgnoredFrames = 0;
		Engine.Frame ();
	}

	protected static void Level (string name)
	{
		Application.LoadLevel (name);
		var cam = new GameObject ("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);
	}

	// A new object at (x, y) with a collider and the component T.
	protected static T Put<T> (float x = 0, float y = 0, string name = "GameObject") where T : Component, new()
	{
		var go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		go.AddComponent<Collider> ();
		return go.AddComponent<T> ();
	}

	protected static T Hidden<T> () where T : Component, new()
	{
		T component = Put<T> (0, -20);
		component.gameObject.SetActive (false);
		return component;
	}

	protected static void Frames (int n)
	{
		for (int f = 0; f < n; f++)
			Engine.Frame ();
	}

	protected static void Click (Component target)
	{
		Program.Click (target.gameObject);
	}

	protected static void Press (KeyCode key)
	{
		Input.keyPressed = key;
		Engine.Frame ();
	}
}
