/*
 * Plays the attached AudioSource whenever bunyi is invoked.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {

	void bunyi() {
		audio.Play ();
	
	}

}
