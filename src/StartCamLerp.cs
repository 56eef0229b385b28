using UnityEngine;

public class StartCamLerp : MonoBehaviour
{
		public Vector3 newPos;
		public float speed;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Moves a fraction of the remaining distance each frame, so it eases in and slows
				// near newPos.
				transform.position = Vector3.Lerp (transform.position, newPos, speed * Time.deltaTime);
		}
}
