using UnityEngine;

public class PlayerScoreSaver : MonoBehaviour
{
		public int LevelScoreSaved;
		public int LevelScoreCurr;
		public GameObject go;
	
		// Use this for initialization
		void Start ()
		{
				go.SetActive (false);
				// The key is the scene name, the same "1" to "30" keys that TotalLevelScore adds
				// up.
				LevelScoreSaved = PlayerPrefs.GetInt (Application.loadedLevelName, 0); //its saved for each different level
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				LevelScoreSaved = PlayerPrefs.GetInt (Application.loadedLevelName, 0);
				// This is checked every frame while the win holds, so the save can repeat.
				if ((InteractObjManager.ScoreCount == false) && (GameOverControl.isWin == true)) { //when game over and win and then save score
		
		
						LevelScoreCurr = (int)ScoreLoop.ScoreGloble;
			
						// With >=, a tie also saves and shows go, which stays hidden from Start
						// until a best or equal score.
						if (LevelScoreCurr >= LevelScoreSaved) {
								PlayerPrefs.SetInt (Application.loadedLevelName, LevelScoreCurr);
				
				
								go.SetActive (true);
						} else {
						}
			
				}
		}
}
