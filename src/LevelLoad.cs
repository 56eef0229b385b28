using UnityEngine;

/// <summary>
/// For click laodig of levels
/// </summary>
public class LevelLoad : MonoBehaviour
{

		public string LevelToLoad;
		public GameObject go;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {//no.0 is for left mouse button
						Ray hitRay = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hittedObj;
		
						// A click on this collider stores the level in CutoutRev.LeveltoLoad and
						// shows go instead of loading the scene here.
						if (this.collider.Raycast (hitRay, out hittedObj, 1000)) {

								CutoutRev.LeveltoLoad = LevelToLoad;
								go.SetActive (true);
                

						}
			
						
				}
	
		}
}
