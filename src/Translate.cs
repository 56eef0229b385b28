using UnityEngine;



public class Translate : MonoBehaviour
{
		public float step;
		public int timeCounter;
		public int desiredLimit = 700;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				
				if (GamePauseScreen.GamePause == false) {
						// Counts unpaused frames, not seconds.
						timeCounter++;
				
						// Surviving desiredLimit frames without a game over counts as a win. The
						// counter restarts from 0.
						if (timeCounter > desiredLimit && GameOverControl.isOver == false) {
				
								GameOverControl.isWin = true;
								timeCounter = 0;
			
						}
			
						if (GamePauseScreen.GamePause == false) {//if game is paused then not move
				
								transform.position = new Vector3 (transform.position.x + step, transform.position.y, transform.position.z);
				
						}


				}
	
		}
}
