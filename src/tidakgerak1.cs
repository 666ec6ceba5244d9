/*
 * gajalan stops firing with state 4; jalan and OnAdvance rearm firing and destroy this object.
 */
using UnityEngine;

public class tidakgerak1 : MonoBehaviour {
	
	void gajalan() {
		tembak1.mulai = 4;
	}
	
	void jalan (){
		
		Destroy (gameObject); 
		tembak1.mulai=1;
		
	}
	
	void OnAdvance() {
		Destroy (gameObject); 
		tembak1.mulai=1;
		
	}
	
	
}
