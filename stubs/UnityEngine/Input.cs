// Stand-in for the Unity engine's input. Host side: the host sets mousePosition, mouseHeld (the left
// button held), keyPressed (a key pressed for one frame) and touches before it runs a frame.
namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static KeyCode keyPressed;
		public static Touch[] touches = new Touch[0];
		static bool wasHeld, down;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && down;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return key != KeyCode.None && key == keyPressed;
		}

		internal static void BeginFrame ()
		{
			down = mouseHeld && !wasHeld;
		}

		internal static void EndFrame ()
		{
			wasHeld = mouseHeld;
			keyPressed = KeyCode.None;
		}
	}
}
