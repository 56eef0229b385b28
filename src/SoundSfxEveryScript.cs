/*
 * Starts or stops this object's AudioSource when it starts, following sound_sfx.isSFX.
 */
using UnityEngine;

public class SoundSfxEveryScript : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
				if (sound_sfx.isSFX) {
						this.gameObject.GetComponent<AudioSource> ().Play ();
				} else {
						this.gameObject.GetComponent<AudioSource> ().Stop ();
				}
	
		}
}
