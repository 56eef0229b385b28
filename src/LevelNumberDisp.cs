using UnityEngine;

public class LevelNumberDisp : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				TextMesh myText = (TextMesh)gameObject.GetComponent ("TextMesh");
		
				// Level scenes are named by their number, so the scene name is the label.
				myText.text = Application.loadedLevelName; //current level as result
		}
}
