using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a clean scene, clean PlayerPrefs and input, and the game's statics as at launch.
public abstract class SceneTest
{
	protected SceneTest ()
	{
		Application.LoadLevel ("menu");
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Input.mouseHeld = false;
		Engine.Frame ();
	}
}
