using UnityEngine;

public class CutoutRev : MonoBehaviour
{
		// Set by LevelLoad before it shows this transition.
		public static string LeveltoLoad;

		// Use this for initialization
		void Start ()
		{
				Application.LoadLevel (LeveltoLoad);
		}
}
