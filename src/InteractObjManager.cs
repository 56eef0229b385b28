using UnityEngine;

public class InteractObjManager : MonoBehaviour
{
		public static bool ScoreCount = false;
		public static bool should_Istantiate = false;
		public GameObject prefab;

		// Use this for initialization
		void Start ()
		{
				// Statics outlive a scene load, so each level starts with the count stopped.
				ScoreCount = false;
				should_Istantiate = false;
		}

		// Update is called once per frame
		void Update ()
		{
				// TouchDrag raises the flag after a drop: the next block is laid here.
				if (should_Istantiate) {
						should_Istantiate = false;
						Instantiate (prefab, transform.position, transform.localRotation);
				}
		}

		void OnTriggerEnter (Collider other)
		{
				// The ball is in the funnel: the score starts counting down.
				if (other.gameObject.name == "ball") {
						ScoreCount = true;
				}
		}
}
