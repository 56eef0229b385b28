using UnityEngine;

public class SimpleClicktoLoad : MonoBehaviour
{
		public string level;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {//no.0 is for left mouse button
						Ray hitRay = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hittedObj;
		
						if (this.collider.Raycast (hitRay, out hittedObj, 1000)) {
				
								// Needs an object named "pause1" with GamePauseScreen in the
								// scene.
								GameObject pauseObject = GameObject.Find ("pause1");
				
								GamePauseScreen pauseScreen = (GamePauseScreen)pauseObject.GetComponent ("GamePauseScreen");
								pauseScreen.golerp = false;
								// timeScale persists across scene loads, so a paused game would
								// stay frozen unless it is reset before loading.
								Time.timeScale = 1;
								//Screen Replay BUtton
								if (this.gameObject.name == "DALRANEX GAME LAVEL_4") {
										string currentLevelName = Application.loadedLevelName;
					
										Application.LoadLevel (currentLevelName);
					
								} else {
					
										Application.LoadLevel (level);
					
								}

						}

				
				}
	
		}
}
