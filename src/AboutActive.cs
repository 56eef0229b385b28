/*
 * Clicking shows the about popup unless another is open; Escape hides it.
 */
using UnityEngine;

public class AboutActive : MonoBehaviour
{
		public GameObject go;
		public static bool isAbout = false;

		// Update is called once per frame
		void Update ()
		{
				if (isAbout && Input.GetKeyDown (KeyCode.Escape)) {
						isAbout = false;
						go.SetActive (false);
						// Two frames, so BackButtonClose skips this Escape whether its Update runs
						// before or after this one.
						BackButtonClose.escapeIgnoredFrames = 2;
				}
		}

		void OnMouseDown ()
		{
				if (!SettingActive.isSetting && !BackButtonClose.isBackButtonActive) {
						BackButtonClose.escapeIgnoredFrames = 2;
						isAbout = true;
						go.SetActive (true);
				}
		}
}
