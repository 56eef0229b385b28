using UnityEngine;

public class OpenNewLevel : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{

				string currentLevelName = Application.loadedLevelName;
				int myLeLvl;
				int.TryParse (currentLevelName, out myLeLvl);
				int temp = PlayerPrefs.GetInt ("OpenLevel", 1); //saved game level and if we are currentlevel then open the next
				// Only finishing the highest unlocked level unlocks a new one. With OpenLevel 5,
				// finishing 5 saves 6, and replaying 3 leaves it at 5.
				if (myLeLvl >= temp) {
						myLeLvl++;
				
						PlayerPrefs.SetInt ("OpenLevel", myLeLvl);
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
