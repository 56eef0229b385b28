using UnityEngine;

public class MoreApps : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{

				// Clicks are ignored while the settings, about or back popup is open, so clicks on
				// a popup don't reach this button.
				if (Input.GetMouseButtonDown (0) && !SettingActive.isSetting &&!AboutActive.isAbout&&!BackButtonClose.isBackButtonActive) {//no.0 is for left mouse button
						Ray hitRay = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hittedObj;
				
						if (this.collider.Raycast (hitRay, out hittedObj, 1000)) {
					 
								Application.OpenURL (MainScript.defaultURL);
			         


						}

				
				}
	
		}
}
