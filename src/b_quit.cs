/*
 * Quits the application when the mouse button is released over it.
 */
using UnityEngine;

public class b_quit : MonoBehaviour {

	void OnMouseUp() {
		Application.Quit ();
	}	
}
