using UnityEngine;

public class ScoreLoop : MonoBehaviour
{
		 public static float ScoreGloble=0 ;
		TextMesh mesh;
		float score = 1000;
	
		// Use this for initialization
		void Start ()
		{
				mesh = (TextMesh)gameObject.GetComponent ("TextMesh");
				mesh.text ="" +score;
				// A static value outlives scene loads, so it is cleared here so no earlier level's
				// score carries over.
				ScoreGloble = 0;
		}
		
		void FixedUpdate ()
		{
				//score is decrese once ball inside funnel 
				if (score >= 0 && InteractObjManager.ScoreCount == true) {
						// The score drops 6 points a second from 1000 while the ball is counted.
						// After 10 s it shows 940.
						score = score - Time.deltaTime * 6;
				}


				// Rounds to a whole number for display and saving.
				float roundedScore = Mathf.Round (score);
				ScoreGloble = roundedScore;
		
				mesh.text = "" + roundedScore; //score is float to convert it to int , minus decimal 
		}
}
