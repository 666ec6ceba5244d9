/*
 * Sets the shared launcher state: gajalan sets 4, which halts firing; jalan and OnAdvance rearm
 * it, and Main resets the score and lives.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]


public class tidakgerak : MonoBehaviour {

	public void gajalan() {
			tembak1.mulai = 4;
		}

	public void jalan (){
		if(!audio.playOnAwake)
		audio.Play();
			tembak1.mulai=1;

		}

	public void OnAdvance() {
			tembak1.mulai=1;
			Destroy (gameObject); 
		
		}

	void Main () {
		ScoreManager.nilai = 0; 
		LivesCounter.kesempatan = 1;
	}

}
