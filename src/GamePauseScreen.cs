using UnityEngine;

public class GamePauseScreen : MonoBehaviour
{
		public static bool GamePause = false;
		public bool golerp = false;
		public Vector3 newPos;
		public float speed;
		private Vector3 startPos;

		// Use this for initialization
		void Start ()
		{
				// A static outlives a scene load, so a level loaded from the pause screen starts unpaused.
				GamePause = false;
				startPos = transform.position;
		}

		// Update is called once per frame
		void Update ()
		{
				// Time.deltaTime is 0 while paused, so the screen eases by a fixed fraction.
				transform.position = Vector3.Lerp (transform.position, golerp ? newPos : startPos, speed);
		}

		void OnMouseDown ()
		{
				GamePause = !GamePause;
				golerp = GamePause;
				Time.timeScale = GamePause ? 0 : 1;
		}
}
