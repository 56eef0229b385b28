using UnityEngine;

public class Restart : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
		
		void OnTriggerEnter (Collider other)
		{
		
				// Only an object named exactly "ball" triggers a reload of the current scene.
				if (other.gameObject.name == "ball") {
				
						string currentLevelName = Application.loadedLevelName;

						Application.LoadLevel (currentLevelName);
				}
		
		}
}
