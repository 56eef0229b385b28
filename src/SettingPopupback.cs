using UnityEngine;

public class SettingPopupback : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Clearing isSetting on Escape lets the other menu buttons take clicks again.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						SettingActive.isSetting=false;
						this.gameObject.SetActive (false);
						BackButtonClose.escapeIgnoredFrames=2;
	
				}		
		}
}
