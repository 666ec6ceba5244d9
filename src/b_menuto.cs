/*
 * Darkens while pressed; on release it turns white again and loads the scene named menujuke.
 */
using UnityEngine;

public class b_menuto : MonoBehaviour {

public string menujuke;
	
	void OnMouseDown() {
		renderer.material.color = Color.black;
	}

	void OnMouseUp() {
		renderer.material.color = Color.white;
		Application.LoadLevel(menujuke);
	}	


}
