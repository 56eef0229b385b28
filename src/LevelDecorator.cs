using UnityEngine;

public class LevelDecorator : MonoBehaviour
{
		public GameObject LevelPrefab;
		public GameObject LevelLockPrefab;
		private int LevelToPlay;
		public float StartX;
		public float Xoffset;
		public float StartY;
		public float Yoffset;
		private int levelCounter = 1;
	
		// Use this for initialization
		void Start ()
		{
				LevelToPlay = PlayerPrefs.GetInt ("OpenLevel", 1); //open level is the saved game
		
		
				//girds of 3 rows and 5 columns, so 15 per page
				for (int j = 0; j<2; j++) {
						for (int i = 0; i<3; i++) {
								for (int k = 0; k<5; k++) {
										// Two pages of 3 rows by 5 columns give 30 buttons, so
										// levelCounter runs 1 to 30. j*40 shifts the second page
										// 40 units right.
										float x_pos = StartX + Xoffset * k + (j * 40); //  here j*40 for second page pos
										float y_pos = StartY - Yoffset * i;
					
										GameObject go;
										
										// Levels up to the saved OpenLevel get the playable
										// prefab. With OpenLevel 4, buttons 1-4 are open and 5-30
										// locked.
										if (levelCounter <= LevelToPlay) {
												go = (GameObject)Instantiate (LevelPrefab, new Vector3 (x_pos, y_pos, 13), transform.localRotation);                   
												
										
										} else {
												go = (GameObject)Instantiate (LevelLockPrefab, new Vector3 (x_pos, y_pos, 13), transform.localRotation);
										
										}
					
										// Both prefabs need a LevelClickLoader and "Text" and
										// "TextShadow" children, found here by name.
										LevelClickLoader loader = (LevelClickLoader)go.GetComponent ("LevelClickLoader");
						
						
										if (levelCounter <= LevelToPlay) {
												loader.isActive = true;
										} else {
												loader.isActive = false;
										
										}
						
										// The scene to load is the bare number, so level scenes
										// must be named "1" to "30".
										loader.level = "" + levelCounter; //level load and lable is same
										GameObject t = go.transform.FindChild ("Text").gameObject;
										TextMesh tMesh = (TextMesh)t.GetComponent ("TextMesh");
										tMesh.text = "" + levelCounter;
						
						
										GameObject ts = go.transform.FindChild ("TextShadow").gameObject;
										TextMesh tsMesh = (TextMesh)ts.GetComponent ("TextMesh");
										tsMesh.text = "" + levelCounter;
						
										levelCounter++;
					
								}
						}
				}
			

// this will create prefabs as per to no. of levels
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
