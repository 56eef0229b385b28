// Stand-in for the Unity engine's player loop, host side: the host (a test, the example) runs each
// frame with Frame().
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static GameObject pressed;

		public static void Frame ()
		{
			Input.BeginFrame ();
			Each ("Start", true);
			if (Time.timeScale != 0)
				Each ("FixedUpdate", false);
			if (Input.GetMouseButtonDown (0)) {
				RaycastHit hit;
				Camera cam = Camera.main;
				pressed = cam && Physics.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit) ? hit.collider.gameObject : null;
				if (pressed)
					pressed.SendMessage ("OnMouseDown");
			} else if (pressed && Input.mouseHeld) {
				pressed.SendMessage ("OnMouseDrag");
			} else if (pressed) {
				pressed.SendMessage ("OnMouseUp");
				pressed = null;
			}
			Each ("Update", false);
			Input.EndFrame ();
		}

		// Start runs once for each component, in the first frame that finds its object active; the
		// other messages go only to components already started, of objects still alive and active.
		static void Each (string message, bool start)
		{
			foreach (GameObject go in GameObject.scene.ToArray ())
				foreach (Component c in go.components.ToArray ())
					if (go.activeInHierarchy && c.started != start) {
						c.started = true;
						Call (c, message);
					}
		}

		// A method that returns an IEnumerator runs as a coroutine, to its end.
		internal static void Call (Component c, string name, params object[] args)
		{
			foreach (MethodInfo m in c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == name && m.GetParameters ().Length == args.Length) {
					var routine = m.Invoke (c, args) as IEnumerator;
					while (routine != null && routine.MoveNext ()) {
					}
					return;
				}
		}
	}
}
