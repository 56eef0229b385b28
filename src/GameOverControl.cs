using UnityEngine;

public class GameOverControl : MonoBehaviour
{
		public static bool isOver = false;
		public static bool isWin = false;
		public GameObject go;

		// Use this for initialization
		void Start ()
		{
				isOver = false;
				isWin = false;
				go.SetActive (false);
		}

		// Update is called once per frame
		void Update ()
		{
				// The win stops the count and shows the win screen, where the best score is saved
				// and the next level opened.
				if (isWin) {
						InteractObjManager.ScoreCount = false;
						go.SetActive (true);
				}
		}
}
