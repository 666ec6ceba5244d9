/*
 * bunyi plays the attached audio, and hancur destroys this object.
 */
using UnityEngine;

public class hancurkandiri : MonoBehaviour {

	void bunyi() {
		audio.Play ();

	}
	void hancur() {
		
		Destroy (gameObject); 
		
		
	}
}
