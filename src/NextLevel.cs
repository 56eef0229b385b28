using UnityEngine;

public class NextLevel : MonoBehaviour
{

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
								string currentLevelName = Application.loadedLevelName;
								int levelNumber;
								// If the scene name is not a number, TryParse gives 0 and the next
								// level is "1".
								int.TryParse (currentLevelName, out levelNumber);
				
								levelNumber = levelNumber + 1;
								
				
								// From scene "7" this loads "8". After "30", it returns to the
								// menu.
								if (levelNumber <= 30) {
										Application.LoadLevel ("" + levelNumber);
								} else {
				
										Application.LoadLevel ("menu");
				
								}
			
						}
			
						
				}
	
		}
}
