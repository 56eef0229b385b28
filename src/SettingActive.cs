using UnityEngine;

public class SettingActive : MonoBehaviour
{
		public GameObject go;
		public static bool isSetting=false;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{

				// The static isSetting is raised below so MoreApps ignores clicks while settings
				// are shown.
				if (Input.GetMouseButtonDown (0) && !AboutActive.isAbout&&!BackButtonClose.isBackButtonActive) {//no.0 is for left mouse button
						Ray hitRay = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hittedObj;
				
						if (this.collider.Raycast (hitRay, out hittedObj, 1000)) {
								BackButtonClose.escapeIgnoredFrames=2;
								isSetting=true;
								go.SetActive (true);

						}

				
				}
	
		}
}
