// The start: does the engine's part for the level-select menu (its scene), runs a frame, prints the
// buttons and the total score, then clicks the button whose number is the argument.
using System;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		BuildMenu ();
		Engine.Frame ();
		Collider[] buttons = Physics.OverlapSphere (Vector3.zero, 1000);
		foreach (Collider button in buttons) {
			var loader = button.gameObject.GetComponent<LevelClickLoader> ();
			Console.WriteLine (button.transform.FindChild ("Text").gameObject.GetComponent<TextMesh> ().text + (loader.isActive ? " open" : " locked"));
		}
		Console.WriteLine ("Total score: " + GameObject.Find ("TotalLevelScore").GetComponent<TextMesh> ().text);
		int level = int.Parse (args.Length > 0 ? args [0] : "1");
		// The player turns to the button's page first: the second lies 40 to the right.
		Camera.main.transform.position = new Vector3 ((level - 1) / 15 * 40, 0, -10);
		Click (buttons [level - 1].gameObject);
		Console.WriteLine ("Loaded level: " + Application.loadedLevelName);
	}

	// The menu scene: the camera, the open and locked button prefabs, LevelDecorator and the total.
	public static void BuildMenu ()
	{
		Application.LoadLevel ("menu");
		var cam = new GameObject ("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);
		var decorator = new GameObject ("LevelDecorator").AddComponent<LevelDecorator> ();
		decorator.LevelPrefab = Button ("LevelButton");
		decorator.LevelLockPrefab = Button ("LevelLockButton");
		decorator.StartX = -6;
		decorator.Xoffset = 3;
		decorator.StartY = 3;
		decorator.Yoffset = 3;
		new GameObject ("TotalLevelScore").AddComponent<TextMesh> ().gameObject.AddComponent<TotalLevelScore> ();
	}

	static GameObject Button (string name)
	{
		var button = new GameObject (name);
		button.AddComponent<LevelClickLoader> ();
		button.AddComponent<Collider> ().size = new Vector3 (2, 2, 1);
		foreach (string child in new[] { "Text", "TextShadow" }) {
			var text = new GameObject (child);
			text.AddComponent<TextMesh> ();
			text.transform.SetParent (button.transform);
		}
		button.SetActive (false);
		return button;
	}

	// A click: the mouse held over the target for a frame, then released.
	public static void Click (GameObject target)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint (target.transform.position);
		Input.mouseHeld = true;
		Engine.Frame ();
		Input.mouseHeld = false;
		Engine.Frame ();
	}
}
