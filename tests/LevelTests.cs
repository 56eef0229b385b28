/*
 * xUnit tests that build small scenes through SceneTest's helpers and drive them frame by frame
 * with Engine.Frame, checking dragging and block laying, the score countdown, winning, saving,
 * unlocking, level loading, pausing and motion. Static flags such as ScoreCount, GamePause and
 * isWin are written directly to reach a state and are read back in asserts. Engine visits objects
 * in the order they were created, and Start runs first in a frame, before the mouse messages and
 * Update. A flag raised by a later object therefore reaches an earlier one only in the next frame,
 * so several tests wait one extra frame.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Maps the world point through WorldToScreenPoint, whose inverse in ScreenPointToRay gives
	/// back the same x and y, so the frame's ray runs along +z onto that point; Input.mouseHeld
	/// decides press, drag or release.
	/// </summary>
	static void Mouse (float x, float y)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0));
		Engine.Frame ();
	}

	[Fact]
	public void DraggedBlockDropsAndTheNextIsLaidOnce ()
	{
		InteractObjManager manager = Put<InteractObjManager> (6, 4);
		manager.prefab = Hidden<TouchDrag> ().gameObject;
		manager.prefab.AddComponent<Rigidbody> ();
		TouchDrag block = Put<TouchDrag> (0, 3);
		Rigidbody body = block.gameObject.AddComponent<Rigidbody> ();
		Engine.Frame ();
		Assert.True (!body.useGravity && block.collider.isTrigger);
		Input.mouseHeld = true;
		Mouse (0.5f, 3);
		Mouse (2.5f, 4);
		// The block keeps its grab offset: pressed 0.5 right of its centre, the pointer at (2.5,
		// 4) puts it at (2, 4).
		Assert.Equal (new Vector3 (2, 4, 0), block.transform.position);
		Mouse (1.5f, 0);
		// x still follows the offset to 1, while y is expected to stop at 1.8 rather than follow
		// the pointer down to 0.
		Assert.Equal (new Vector3 (1, 1.8f, 0), block.transform.position);
		Input.mouseHeld = false;
		Frames (9);
		Assert.True (body.useGravity && !block.collider.isTrigger);
		// Only one collider lies within 0.1 of the manager: the dropped block is far off and no
		// new block is laid yet.
		Assert.Single (Physics.OverlapSphere (manager.transform.position, 0.1f));
		Frames (20);
		// Within the next 20 frames one block is laid at the manager; the stub's Instantiate makes
		// the clone active whatever the prefab's state.
		Assert.Equal (2, Physics.OverlapSphere (manager.transform.position, 0.1f).Length);
		Input.mouseHeld = true;
		Mouse (1, 1.8f);
		Mouse (3, 4);
		// A dropped block no longer follows the mouse, and the count staying at 2 shows that no
		// further block is laid.
		Assert.Equal (new Vector3 (1, 1.8f, 0), block.transform.position);
		Input.mouseHeld = false;
		Frames (20);
		Assert.Equal (2, Physics.OverlapSphere (manager.transform.position, 0.1f).Length);
	}

	[Fact]
	public void ScoreDropsSixPointsASecondOnceTheBallIsInTheFunnel ()
	{
		GameObject funnel = Put<InteractObjManager> (0, -3).gameObject;
		TextMesh score = Put<ScoreLoop> (0, 4).gameObject.AddComponent<TextMesh> ();
		// Each frame is 0.1 s, so ten frames make one second.
		Time.deltaTime = 0.1f;
		funnel.SendMessage ("OnTriggerEnter", Put<Rigidbody> (0, 0, "block").collider);
		// A collider not named ball leaves ScoreCount false, so the score stays at 1000.
		Frames (3);
		Assert.Equal ("1000", score.text);
		funnel.SendMessage ("OnTriggerEnter", Put<Rigidbody> (0, 0, "ball").collider);
		Engine.Frame ();
		Assert.Equal ("999", score.text);
		Frames (9);
		// One frame and then nine are ten counting frames, one second: 1000 − 6 = 994.
		Assert.Equal ("994", score.text);
		Assert.Equal (994, ScoreLoop.ScoreGloble);
		InteractObjManager.ScoreCount = false;
		Frames (3);
		Assert.Equal ("994", score.text);
	}

	[Fact]
	public void TranslateWinsAfterItsFramesAndTheWinScreenShows ()
	{
		GameOverControl over = Put<GameOverControl> (0, 9);
		over.go = Put<TextMesh> (0, -9).gameObject;
		Put<InteractObjManager> (5, 5);
		Translate mover = Put<Translate> ();
		mover.step = 0.5f;
		mover.desiredLimit = 3;
		Engine.Frame ();
		Assert.False (over.go.activeSelf);
		InteractObjManager.ScoreCount = true;
		GamePauseScreen.GamePause = true;
		Frames (5);
		Assert.Equal (0.5f, mover.transform.position.x);
		GamePauseScreen.GamePause = false;
		Frames (2);
		Assert.False (GameOverControl.isWin);
		Engine.Frame ();
		// Three unpaused frames take x from 0.5 to 2 in steps of 0.5, and isWin comes up only in
		// the third.
		Assert.True (GameOverControl.isWin);
		Assert.Equal (2, mover.transform.position.x);
		// GameOverControl was created first, so its Update ran before the mover's in the winning
		// frame; it shows the screen and stops ScoreCount one frame later.
		Engine.Frame ();
		Assert.True (over.go.activeSelf && !InteractObjManager.ScoreCount);
	}

	[Theory]
	[InlineData (900, 1000, true)]
	[InlineData (1200, 1200, false)]
	public void WinSavesABestScoreAndShowsItsBadge (int saved, int best, bool badge)
	{
		Level ("4");
		PlayerPrefs.SetInt ("4", saved);
		Put<ScoreLoop> (0, 4).gameObject.AddComponent<TextMesh> ();
		GameOverControl over = Put<GameOverControl> (0, 9);
		over.go = Hidden<TextMesh> ().gameObject;
		PlayerScoreSaver saver = Put<PlayerScoreSaver> (4, 9);
		saver.go = Put<TextMesh> (-4, 9).gameObject;
		Engine.Frame ();
		Assert.False (saver.go.activeSelf);
		GameOverControl.isWin = true;
		Frames (2);
		// The higher score is kept: with 1000 for the level, a saved 900 is replaced and the badge
		// shows, while 1200 stays and the badge stays hidden.
		Assert.Equal (best, PlayerPrefs.GetInt ("4"));
		Assert.Equal (badge, saver.go.activeSelf);
	}

	[Theory]
	[InlineData ("5", 6)]
	[InlineData ("3", 5)]
	public void WinOnTheHighestOpenLevelUnlocksTheNext (string level, int open)
	{
		Level (level);
		PlayerPrefs.SetInt ("OpenLevel", 5);
		GameOverControl over = Put<GameOverControl> (0, 9);
		over.go = Hidden<OpenNewLevel> ().gameObject;
		Engine.Frame ();
		GameOverControl.isWin = true;
		// GameOverControl's Update activates the hidden object in the first frame, and Engine
		// starts its component only in the second, the first frame to find it active.
		Frames (2);
		// Only a win on the highest open level, 5, raises OpenLevel, to 6; a win on level 3 leaves
		// it at 5.
		Assert.Equal (open, PlayerPrefs.GetInt ("OpenLevel"));
	}

	[Theory]
	[InlineData ("7", "8")]
	[InlineData ("30", "menu")]
	public void NextLevelLoadsTheFollowingLevel (string level, string next)
	{
		Level (level);
		Click (Put<NextLevel> ());
		// After level 30, the menu loads instead of 31.
		Assert.Equal (next, Application.loadedLevelName);
	}

	[Fact]
	public void PauseButtonPausesAndResumes ()
	{
		GamePauseScreen pause = Put<GamePauseScreen> (0, 0, "pause1");
		pause.newPos = new Vector3 (0, 4, 0);
		pause.speed = 0.5f;
		// Over the click's frames, halfway steps from 0 toward y 4 give 2 and then 3; timeScale 0
		// doesn't stop them, as Update lerps by a fixed fraction.
		Click (pause);
		Assert.True (GamePauseScreen.GamePause && pause.golerp && Time.timeScale == 0);
		Assert.Equal (3, pause.transform.position.y);
		Click (pause);
		Assert.False (GamePauseScreen.GamePause || pause.golerp || Time.timeScale == 0);
		// Back toward the start at 0: 3, then 1.5, then 0.75.
		Assert.Equal (0.75f, pause.transform.position.y);
	}

	[Fact]
	public void PauseScreenButtonsLoadUnpaused ()
	{
		Level ("6");
		GamePauseScreen pause = Put<GamePauseScreen> (0, 0, "pause1");
		SimpleClicktoLoad replay = Put<SimpleClicktoLoad> (-3, -3, "DALRANEX GAME LAVEL_4");
		replay.level = "menu";
		Click (pause);
		// The button with this name reloads the current level, 6, although its level field says
		// menu.
		Click (replay);
		Assert.Equal ("6", Application.loadedLevelName);
		Assert.False (pause.golerp || Time.timeScale == 0);
		Level ("6");
		pause = Put<GamePauseScreen> (0, 0, "pause1");
		// Start clears GamePause, which as a static outlives the load.
		Engine.Frame ();
		Assert.False (GamePauseScreen.GamePause);
		SimpleClicktoLoad other = Put<SimpleClicktoLoad> (3, -3);
		other.level = "menu";
		Click (pause);
		Click (other);
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.False (pause.golerp || Time.timeScale == 0);
	}

	[Fact]
	public void BallInRestartTriggerReloadsTheLevel ()
	{
		Level ("9");
		Restart restart = Put<Restart> ();
		restart.gameObject.SendMessage ("OnTriggerEnter", Put<Rigidbody> (0, 0, "block").collider);
		Assert.True ((bool)restart);
		restart.gameObject.SendMessage ("OnTriggerEnter", Put<Rigidbody> (0, 0, "ball").collider);
		// LoadLevel marks every component of the old scene destroyed, so Restart's implicit bool
		// turns false.
		Assert.False ((bool)restart);
		Assert.Equal ("9", Application.loadedLevelName);
	}

	[Fact]
	public void LevelNumberShowsTheLoadedLevel ()
	{
		Level ("12");
		TextMesh text = Put<LevelNumberDisp> ().gameObject.AddComponent<TextMesh> ();
		Engine.Frame ();
		Assert.Equal ("12", text.text);
	}

	[Fact]
	public void TweenSwaysAroundWhereItStarted ()
	{
		Tween tween = Put<Tween> (2, 3);
		tween.Horizontal = tween.Vertical = true;
		tween.HorizontalLimit = 1;
		tween.VerticalLimit = 0.5f;
		tween.HorizontalSpeed = tween.VerticalSpeed = 0.25f;
		// Tracks the extremes over 40 frames; each lies one speed step of 0.25 beyond its limit,
		// e.g. 2 − 1 − 0.25 = 0.75 and 3 + 0.5 + 0.25 = 3.75.
		float left = 2, right = 2, low = 3, high = 3;
		for (int f = 0; f < 40; f++) {
			Engine.Frame ();
			Vector3 p = tween.transform.position;
			left = System.Math.Min (left, p.x);
			right = System.Math.Max (right, p.x);
			low = System.Math.Min (low, p.y);
			high = System.Math.Max (high, p.y);
		}
		Assert.Equal (new[] { 0.75f, 3.25f, 2.25f, 3.75f }, new[] { left, right, low, high });
	}

	[Fact]
	public void ExplosionPushesTheBodiesWithinItsRadius ()
	{
		Rigidbody near = Put<Rigidbody> (2, 0);
		Rigidbody far = Put<Rigidbody> (8, 0);
		Put<TextMesh> (-1, 0);
		Put<Explosion> ();
		Engine.Frame ();
		Assert.True (near.velocity.x > 0 && near.velocity.y > 0);
		// The body at 8 is expected out of reach; the stub's AddExplosionForce leaves velocity
		// unchanged once 1 − distance/radius is not positive.
		Assert.Equal (Vector3.zero, far.velocity);
	}
}
