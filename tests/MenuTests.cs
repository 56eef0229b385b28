/*
 * Drives menu, popup, sound, splash, camera-intro and ad-banner behaviour through SceneTest's
 * helpers. Each test places components with Put or Hidden, sets statics or PlayerPrefs, then steps
 * frames, clicks or presses keys. It asserts on scene objects, the loaded level name and
 * Application.openedURLs. The popup flags SettingActive.isSetting, AboutActive.isAbout and
 * BackButtonClose.isBackButtonActive are reset by the base constructor, so tests may set them
 * directly. Two private helpers supply audio sources that the tested component sees on the next
 * frame, and a loopback HTTP server for banner images.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using android;
using android.telephony;
using com.solvorix.adfiles;
using com.unity3d.player;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void LevelSelectLaysOpenAndLockedButtons ()
	{
		// With OpenLevel at 4, levels 1 to 4 are expected open and levels 5 to 30 locked.
		PlayerPrefs.SetInt ("OpenLevel", 4);
		Program.BuildMenu ();
		Engine.Frame ();
		Collider[] buttons = Physics.OverlapSphere (Vector3.zero, 1000);
		// The radius of 1000 around the origin reaches every button, so exactly 30 hits also means
		// the built menu holds no other collider.
		Assert.Equal (30, buttons.Length);
		// buttons[n - 1] is treated as level n, so the check relies on OverlapSphere returning
		// colliders in creation order.
		for (int n = 1; n <= 30; n++) {
			GameObject button = buttons [n - 1].gameObject;
			Assert.Equal (n <= 4 ? "LevelButton(Clone)" : "LevelLockButton(Clone)", button.name);
			Assert.Equal (n <= 4, button.GetComponent<LevelClickLoader> ().isActive);
			Assert.Equal ("" + n, button.transform.FindChild ("Text").gameObject.GetComponent<TextMesh> ().text);
			Assert.Equal ("" + n, button.transform.FindChild ("TextShadow").gameObject.GetComponent<TextMesh> ().text);
		}
		// buttons[4] is level 5, the first locked one, and must leave "menu" loaded; buttons[2] is
		// level 3, which is open and loads level "3".
		Click (buttons [4]);
		Assert.Equal ("menu", Application.loadedLevelName);
		Click (buttons [2]);
		Assert.Equal ("3", Application.loadedLevelName);
	}

	[Fact]
	public void TotalScoreAddsTheSavedBestsOfLevelsOneToThirty ()
	{
		// Keys "1" and "30" lie in the summed range, giving 900 + 750 = 1650; key "31" lies
		// outside, so its 500 must not appear.
		PlayerPrefs.SetInt ("1", 900);
		PlayerPrefs.SetInt ("30", 750);
		PlayerPrefs.SetInt ("31", 500);
		Program.BuildMenu ();
		Engine.Frame ();
		Assert.Equal ("1650", GameObject.Find ("TotalLevelScore").GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void SettingsPopupOpensOnClickAndClosesOnEscape ()
	{
		SettingActive settings = Put<SettingActive> ();
		settings.go = Hidden<SettingPopupback> ().gameObject;
		Click (settings);
		Assert.True (settings.go.activeSelf && SettingActive.isSetting);
		Press (KeyCode.Escape);
		Assert.False (settings.go.activeSelf || SettingActive.isSetting);
	}

	[Fact]
	public void ButtonsIgnoreClicksWhileAnotherPopupIsOpen ()
	{
		// The three buttons sit at x = -4, 0 and 4, so each has its own collider.
		SettingActive settings = Put<SettingActive> (-4);
		settings.go = Hidden<SettingPopupback> ().gameObject;
		AboutActive about = Put<AboutActive> (0);
		about.go = Hidden<TextMesh> ().gameObject;
		MoreApps more = Put<MoreApps> (4);
		Engine.Frame ();
		// While isAbout is set, clicks on settings and more must do nothing; the same holds for
		// all three buttons while isBackButtonActive is set.
		AboutActive.isAbout = true;
		Click (settings);
		Click (more);
		AboutActive.isAbout = false;
		BackButtonClose.isBackButtonActive = true;
		Click (settings);
		Click (about);
		Click (more);
		Assert.False (settings.go.activeSelf || SettingActive.isSetting || about.go.activeSelf || AboutActive.isAbout);
		BackButtonClose.isBackButtonActive = false;
		// With both flags clear, settings opens, so the about click must then be refused and the
		// more click must open nothing, which the empty URL list confirms.
		Click (settings);
		Click (about);
		Click (more);
		Assert.False (about.go.activeSelf || AboutActive.isAbout);
		Assert.Empty (Application.openedURLs);
	}

	[Fact]
	public void MusicToggleStopsAndPlaysTheCameraSource ()
	{
		// The camera source is already playing, so the first music click must stop it.
		AudioSource cam = Camera.main.gameObject.AddComponent<AudioSource> ();
		cam.Play ();
		sound_musuc music = Put<sound_musuc> ();
		TextMesh label = music.gameObject.AddComponent<TextMesh> ();
		music.cam = cam.gameObject;
		// The first click turns music off: the label reads "MUSIC : NO" and a
		// SoundControEveryScript source that was playing is stopped once its component runs; the
		// second click reverses both.
		Click (music);
		Assert.Equal ("MUSIC : NO", label.text);
		Assert.False (cam.isPlaying);
		Assert.False (Source<SoundControEveryScript> (true).isPlaying);
		Click (music);
		Assert.Equal ("MUSIC : YES", label.text);
		Assert.True (cam.isPlaying && Source<SoundControEveryScript> (false).isPlaying);
	}

	[Fact]
	public void SfxToggleSetsTheFlagThatSourcesFollow ()
	{
		sound_sfx sfx = Put<sound_sfx> ();
		TextMesh label = sfx.gameObject.AddComponent<TextMesh> ();
		// The sfx toggle is checked the same way: a playing SoundSfxEveryScript source stops while
		// sfx is off, and a stopped one starts once it is back on.
		Click (sfx);
		Assert.Equal ("SFX : NO", label.text);
		Assert.False (Source<SoundSfxEveryScript> (true).isPlaying);
		Click (sfx);
		Assert.Equal ("SFX : YES", label.text);
		Assert.True (Source<SoundSfxEveryScript> (false).isPlaying);
	}

	// A source under T, playing or not before its Start.
	static AudioSource Source<T> (bool playing) where T : Component, new()
	{
		// The source shares T's object, and the frame afterwards lets T act on it before the
		// caller reads isPlaying.
		AudioSource source = Put<T> (0, 9).gameObject.AddComponent<AudioSource> ();
		if (playing)
			source.Play ();
		Engine.Frame ();
		return source;
	}

	[Fact]
	public void MoreAppsOpensTheDeveloperPage ()
	{
		Click (Put<MoreApps> ());
		// Exactly one URL may be opened, and it must be MainScript.defaultURL.
		Assert.Equal (new[] { MainScript.defaultURL }, Application.openedURLs);
	}

	[Fact]
	public void AboutPopupOpensOnClickAndClosesOnEscape ()
	{
		AboutActive about = Put<AboutActive> ();
		about.go = Hidden<TextMesh> ().gameObject;
		Click (about);
		Assert.True (about.go.activeSelf && AboutActive.isAbout);
		Press (KeyCode.Escape);
		Assert.False (about.go.activeSelf || AboutActive.isAbout);
	}

	[Fact]
	public void BackPopupTogglesOnEscape ()
	{
		// Escape toggles the back popup: the first press shows it and sets the flag, the second
		// hides it and clears it.
		BackButtonClose back = Put<BackButtonClose> (0, 9);
		back.go = Hidden<TextMesh> ().gameObject;
		Press (KeyCode.Escape);
		Assert.True (back.go.activeSelf && BackButtonClose.isBackButtonActive);
		Press (KeyCode.Escape);
		Assert.False (back.go.activeSelf || BackButtonClose.isBackButtonActive);
	}

	[Fact]
	public void BackPopupLeavesEscapeToTheOtherPopups ()
	{
		BackButtonClose back = Put<BackButtonClose> (0, 9);
		back.go = Hidden<TextMesh> ().gameObject;
		SettingActive settings = Put<SettingActive> ();
		settings.go = Hidden<SettingPopupback> ().gameObject;
		// Escapes arriving while settings is open, then while the about flag is set, must leave
		// the back popup closed; only once no other popup flag is set does escape open it.
		Click (settings);
		Frames (2);
		Press (KeyCode.Escape);
		Press (KeyCode.Escape);
		AboutActive.isAbout = true;
		Frames (2);
		Press (KeyCode.Escape);
		Assert.False (back.go.activeSelf || BackButtonClose.isBackButtonActive || settings.go.activeSelf);
		AboutActive.isAbout = false;
		Press (KeyCode.Escape);
		Assert.True (back.go.activeSelf);
	}

	[Fact]
	public void LevelLoadShowsTheTransitionThatLoadsTheLevel ()
	{
		LevelLoad button = Put<LevelLoad> ();
		// The click must pass "5" on to the static CutoutRev.LeveltoLoad and load that level
		// within the same step.
		button.LevelToLoad = "5";
		button.go = Hidden<CutoutRev> ().gameObject;
		Click (button);
		Assert.True (button.go.activeSelf);
		Assert.Equal ("5", CutoutRev.LeveltoLoad);
		Assert.Equal ("5", Application.loadedLevelName);
	}

	[Fact]
	public void SplashFlareLoadsTheMenuOncePastItsEnd ()
	{
		Level ("splash");
		LightFlare flare = Put<LightFlare> ();
		// Moving 1 unit per frame toward EndPos 3, x reads 1, 2, then 3 after three frames while
		// "splash" stays loaded; the fourth frame passes the end and loads "menu".
		flare.speed = 1;
		flare.EndPos = 3;
		flare.leveltoload = "menu";
		Frames (3);
		Assert.Equal (3, flare.transform.position.x);
		Assert.Equal ("splash", Application.loadedLevelName);
		Engine.Frame ();
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void CameraIntroEasesToItsPlace ()
	{
		// Level puts the camera at z = -10. With speed 5 and deltaTime 0.02, each frame covers a
		// tenth of the remaining gap: -10 + (-20 + 10) * 0.1 = -11. After 200 frames, 10 * 0.9^200
		// is far below the 3-decimal tolerance.
		StartCamLerp intro = Camera.main.gameObject.AddComponent<StartCamLerp> ();
		intro.newPos = new Vector3 (0, 0, -20);
		intro.speed = 5;
		Engine.Frame ();
		Assert.Equal (-11, intro.transform.position.z, 3);
		Frames (200);
		Assert.Equal (-20, intro.transform.position.z, 3);
	}

	[Fact]
	public void AdBridgeSendsTheIdsAndReadsTheBanners ()
	{
		// The device and ad ids set here must reach AdActivity unchanged, and isReady must report
		// 1 while both banners carry data and 0 once they are empty.
		TelephonyManager.deviceId = "device-7";
		AdId.advertisingId = "ad-id-7";
		AdActivity.top = new AdActivity.Banner { image = "ti", link = "tl", userAgent = "tu", firstClick = "tf", response = "tr" };
		AdActivity.bottom = new AdActivity.Banner { image = "bi", link = "bl", userAgent = "bu", firstClick = "bf", response = "br" };
		ChangeText.SendContext ();
		ChangeText.GetGoogleId ();
		ChangeText.RunAd (1, 2);
		Assert.Equal (("device-7", "ad-id-7"), (AdActivity.sentDeviceId, AdActivity.sentAdId));
		Assert.Equal (1, ChangeText.isReady ());
		Assert.Equal ("ti tl tu tf tr", string.Join (" ", ChangeText.TopAdImage (), ChangeText.TopAdLink (), ChangeText.TopAdUserAgent (), ChangeText.TopAdFClick (), ChangeText.TopAdResponse ()));
		Assert.Equal ("bi bl bu bf br", string.Join (" ", ChangeText.BottomAdImage (), ChangeText.BottomAdLink (), ChangeText.BottomAdUserAgent (), ChangeText.BottomAdFClick (), ChangeText.BottomAdResponse ()));
		AdActivity.top = AdActivity.bottom = new AdActivity.Banner ();
		Assert.Equal (0, ChangeText.isReady ());
	}

	[Fact]
	public void AdBridgeGoesOnWithoutAnActivity ()
	{
		// The activity and console writer are saved so they can be restored after the run without
		// an activity.
		object activity = UnityPlayer.currentActivity;
		UnityPlayer.currentActivity = null;
		TextWriter output = Console.Out;
		var log = new StringWriter ();
		Console.SetOut (log);
		AdActivity.sentDeviceId = null;
		ChangeText.SendContext ();
		ChangeText.GetGoogleId ();
		// The device id is read through the activity: with none, no ad request goes out.
		Assert.Throws<NullReferenceException> (() => ChangeText.RunAd (1, 2));
		Console.SetOut (output);
		UnityPlayer.currentActivity = activity;
		// The bridge logs "Not Worked", leaves GoogleAdId empty and sends no device id.
		Assert.Contains ("Not Worked", log.ToString ());
		Assert.Equal ("", ChangeText.GoogleAdId);
		Assert.Null (AdActivity.sentDeviceId);
	}

	[Fact]
	public void BannersLoadTheirImagesAndOpenTheirOwnLinks ()
	{
		// Each image URL's path becomes the served body, so each texture's bytes spell "/top" or
		// "/bottom".
		string host = Serve ();
		AdActivity.top = new AdActivity.Banner { image = host + "top", link = "http://top.example/" };
		AdActivity.bottom = new AdActivity.Banner { image = host + "bottom", link = "http://bottom.example/" };
		// Cleared first so the assertion shows that loading the banners is what sets it.
		MainScript.localAdShowReady = false;
		FetchAd top = Put<FetchAd> (0, 4);
		FetchAdB bottom = Put<FetchAdB> (0, -4);
		top.gameObject.AddComponent<Renderer> ();
		bottom.gameObject.AddComponent<Renderer> ();
		top.gameObject.tag = bottom.gameObject.tag = "ad";
		Engine.Frame ();
		Assert.Equal ("/top", Encoding.ASCII.GetString (((Texture2D)top.renderer.material.mainTexture).bytes));
		Assert.Equal ("/bottom", Encoding.ASCII.GetString (((Texture2D)bottom.renderer.material.mainTexture).bytes));
		Assert.True (MainScript.localAdShowReady);
		Click (top);
		Assert.Equal (new[] { "http://top.example/" }, Application.openedURLs);
		// Paused: a frame with no fixed step still takes the tap.
		Time.timeScale = 0;
		Click (bottom);
		Assert.Equal (new[] { "http://top.example/", "http://bottom.example/" }, Application.openedURLs);
		// On Android a banner whose link starts with "market:" opens MainScript.defaultURL
		// instead, and only a touch in the Began phase counts, so the Moved frame must open
		// nothing.
		Application.platform = RuntimePlatform.Android;
		AdActivity.bottom.link = "market://details";
		Input.touches = new[] { new Touch { position = Camera.main.WorldToScreenPoint (bottom.transform.position), phase = TouchPhase.Moved } };
		Engine.Frame ();
		Input.touches [0].phase = TouchPhase.Began;
		Engine.Frame ();
		Assert.Equal (new[] { "http://top.example/", "http://bottom.example/", MainScript.defaultURL }, Application.openedURLs);
	}

	// Serves two requests on 127.0.0.1, answering each with its path.
	static string Serve ()
	{
		// Port 0 lets the system pick a free port, which is read back once the listener has
		// started.
		var server = new TcpListener (IPAddress.Loopback, 0);
		server.Start ();
		Task.Run (() => {
			// One connection per banner image; the listener stops after the second one.
			for (int n = 0; n < 2; n++)
				using (TcpClient client = server.AcceptTcpClient ()) {
					NetworkStream stream = client.GetStream ();
					var request = new byte[4096];
					// A single read of up to 4096 bytes is taken as the whole request, and the
					// second space-separated token of the request line is its path.
					string path = Encoding.ASCII.GetString (request, 0, stream.Read (request)).Split (' ') [1];
					// The path is ASCII, so its character count equals the Content-Length in
					// bytes; Connection: close tells the client the body ends with the stream.
					stream.Write (Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + path.Length + "\r\nConnection: close\r\n\r\n" + path));
				}
			server.Stop ();
		});
		return "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
	}
}
