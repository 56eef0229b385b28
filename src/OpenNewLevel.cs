using UnityEngine;

public class OpenNewLevel : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{

				string currentLevelName = Application.loadedLevelName;
				int levelNumber;
				int.TryParse (currentLevelName, out levelNumber);
				int openLevel = PlayerPrefs.GetInt ("OpenLevel", 1); //saved game level and if we are currentlevel then open the next
				// Only finishing the highest unlocked level unlocks a new one. With OpenLevel 5,
				// finishing 5 saves 6, and replaying 3 leaves it at 5.
				if (levelNumber >= openLevel) {
						levelNumber++;
				
						PlayerPrefs.SetInt ("OpenLevel", levelNumber);
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
