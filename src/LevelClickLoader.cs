using UnityEngine;

public class LevelClickLoader : MonoBehaviour
{
		// Set by LevelDecorator: a locked button isn't active.
		public bool isActive;
		public string level;

		void OnMouseDown ()
		{
				if (isActive) {
						Application.LoadLevel (level);
				}
		}
}
