/*
 * Starts or stops this object's AudioSource when it starts, following sound_musuc.isMUSIC.
 */
using UnityEngine;

public class SoundControEveryScript : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
				if (sound_musuc.isMUSIC) {
						this.gameObject.GetComponent<AudioSource> ().Play ();
				} else {
						this.gameObject.GetComponent<AudioSource> ().Stop ();
				}
	
		}
}
