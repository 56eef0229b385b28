using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void LevelSelectLaysOpenAndLockedButtons ()
	{
		PlayerPrefs.SetInt ("OpenLevel", 4);
		Program.BuildMenu ();
		Engine.Frame ();
		Collider[] buttons = Physics.OverlapSphere (Vector3.zero, 1000);
		Assert.Equal (30, buttons.Length);
		for (int n = 1; n <= 30; n++) {
			GameObject button = buttons [n - 1].gameObject;
			Assert.Equal (n <= 4 ? "LevelButton(Clone)" : "LevelLockButton(Clone)", button.name);
			Assert.Equal (n <= 4, button.GetComponent<LevelClickLoader> ().isActive);
			Assert.Equal ("" + n, button.transform.FindChild ("Text").gameObject.GetComponent<TextMesh> ().text);
			Assert.Equal ("" + n, button.transform.FindChild ("TextShadow").gameObject.GetComponent<TextMesh> ().text);
		}
		Program.Click (buttons [4].gameObject);
		Assert.Equal ("menu", Application.loadedLevelName);
		Program.Click (buttons [2].gameObject);
		Assert.Equal ("3", Application.loadedLevelName);
	}
}
