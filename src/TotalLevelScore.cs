using UnityEngine;

public class TotalLevelScore : MonoBehaviour
{
		public int TotalScore;

		// Use this for initialization
		void Start ()
		{
				// Sums the saved best of levels 1 to 30. Unplayed levels count as 0.
				for (int i = 1; i <= 30; i++) {
						int score = PlayerPrefs.GetInt ("" + i, 0);
						TotalScore = TotalScore + score;
				}  
	
				TextMesh mesh = (TextMesh)gameObject.GetComponent ("TextMesh");
				mesh.text ="" +TotalScore;
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
