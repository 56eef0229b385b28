/*
 * Lets the player drag this object once with the mouse, then hands it to physics. It begins
 * weightless and as a trigger; OnMouseDown stores the grab offset, OnMouseDrag moves the object
 * with the pointer, and OnMouseUp turns gravity and collision on and blocks any later drag. Ten
 * frames after release, Update sets InteractObjManager.should_Istantiate.
 */
using UnityEngine;

public class TouchDrag : MonoBehaviour
{
		private Vector3 Mousepos;
		private Vector3 screenSpace;
		private Vector3 offSet;
		private GameObject go;
		private    float curPos;
		private   float lastPos;
		private   bool touchdownActive = false;
		public Vector3 a;
		private int countdownTimer  = 0;
		private bool touch_active =true;
	
		// Use this for initialization
		void Start ()
		{

				rigidbody.useGravity = false;//press is not gravitable
				transform.collider.isTrigger = true;//ball will pass through it
		}
	
		void Update ()
		{
		
				// Counts frames from release; because it keeps climbing past 10, the check below
				// fires on a single frame.
				if (countdownTimer > 0)
						countdownTimer++;
		
				if (countdownTimer == 10 && touchdownActive == true) {
			
						InteractObjManager.should_Istantiate = true;
			
				}
	


		}

		void OnMouseDown ()
		{
				if (touch_active == true) {
						screenSpace = Camera.main.WorldToScreenPoint (transform.position);//world ppoint to screen point
						offSet = transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
				}
		}
		
		void OnMouseDrag ()
		{
				if (touch_active == true) {
						Mousepos = Input.mousePosition;
						Vector3 currentScreenSpace = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
			
			
						Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenSpace) + offSet;
			
						// Integer division runs first: a height of 1000 gives 1000/5=200, times
						// 3.5 is 700; a pointer lower than that pins height to 1.8.
						if (Input.mousePosition.y > Screen.height / 5 * 3.5) {
				
								transform.position = currentPosition;

						} else {
				
								transform.position = new Vector3 (currentPosition.x, 1.8f, currentPosition.z);
						}

				}
		}

		void OnMouseUp ()
		{			 
				if (touch_active == true) {
						countdownTimer = 1;  //countdown started

						touch_active = false;// some time only one box can be drag and drop ,not two 
						touchdownActive = true;

						rigidbody.useGravity = true;
						transform.collider.isTrigger = false;
				}

		}
}
