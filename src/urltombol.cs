/*
 * Darkens while pressed; on release it turns white again and opens an external web page.
 */
using UnityEngine;

public class urltombol : MonoBehaviour {
	
	void OnMouseDown() {
		renderer.material.color = Color.black;
	}
	
	void OnMouseUp() {
		renderer.material.color = Color.white;
		Application.OpenURL("http://facebook.com/briletor");
	}	


}
