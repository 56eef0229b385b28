using UnityEngine;

public class BackButtonClose : MonoBehaviour
{
		public GameObject go;
		public static bool isBackButtonActive = false;
		// Frames left in which Escape is ignored, after another popup used it.
		public static int escapeIgnoredFrames = 0;

		// Update is called once per frame
		void Update ()
		{
				if (escapeIgnoredFrames > 0) {
						escapeIgnoredFrames--;
				} else if (Input.GetKeyDown (KeyCode.Escape) && !SettingActive.isSetting && !AboutActive.isAbout) {
						isBackButtonActive = !isBackButtonActive;
						go.SetActive (isBackButtonActive);
				}
		}
}
