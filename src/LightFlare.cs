using UnityEngine;

public class LightFlare : MonoBehaviour
{
		public float speed;
		public string leveltoload;
		public float EndPos = 20;

	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
				// Moves speed units every frame, so the travel time depends on frame rate.
				transform.position = new Vector3 (transform.position.x + speed, transform.position.y, transform.position.z);
		
				// Once past EndPos, the next scene is loaded.
				if (transform.position.x > EndPos) {
			
			
						Application.LoadLevel (leveltoload);
				}
	
		}
}
